/*
 * Looks up a reference option by exact Name across all options first, and only then by LongName.
 * Returns null when neither matches.
 */
using System.Linq;
using CyneTor;

namespace RsyncClientHelperGUI
{
    public class RsyncClientReference : CommandLineTool
    {
        public Option FindOptionByName(string name)
        {
            Option opt = Options.Where(item => item.Name.Equals(name)).FirstOrDefault();
            if (opt == null) { opt = Options.Where(item => item.LongName.Equals(name)).FirstOrDefault(); }
            return opt;
        }
    }
}
