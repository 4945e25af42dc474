/*
 * Carries a remote host, port, user name and path as settable properties on an Argument.
 */
using CyneTor;

namespace RsyncClientHelperGUI {
  public class RsyncClientArgument : Argument {
    public int RemotePort { get; set; }

    public string RemoteHost { get; set; }

    public string UserName { get; set; }

    public string Path { get; set; }
  }
}
