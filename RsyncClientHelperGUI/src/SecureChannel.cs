/*
 * Models a local port-forwarding channel. The base class members do nothing and return false.
 * SecureChannelOpenSSH starts ssh.exe with an -L forward and tracks the resulting process. Its
 * Initiate, IsAlive and Terminate hide rather than override the base ones, so a call through a
 * SecureChannel reference runs the base versions.
 */
using System;
using System.Diagnostics;

namespace RsyncClientHelperGUI {
    class SecureChannel {
        public string Type;

        public int LocalPort { get; set; }
        public string LocalHost { get; set; }
        public int RemotePort { get; set; }
        public string RemoteHost { get; set; }

        public bool Initiate()
        {
            return false;
        }

        public void Terminate()
        {
            
        }

        public bool IsAlive()
        {
            return false;
        }
    }

    class SecureChannelSSH : SecureChannel
    {
        public string UserName { get; set; }
        public string CredentialType { get; set; }
        public string PrivateKeyPath { get; set; }
    }

    class SecureChannelOpenSSH : SecureChannelSSH {
        public SecureChannelOpenSSH()
        {
            Type = "OpenSSH";
            ProviderPath = @"C:\cwRsyncClient\bin\ssh.exe";
            ChannelProcess = null;
        }

        public Process ChannelProcess { get; set; }
        public string ProviderPath { get; set; }

        public bool Initiate()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            // Example: LocalPort 8730, LocalHost localhost, RemotePort 22, user u and host h give
            // -p 22 -L 8730:localhost:22 u@h -T -N. RemotePort serves as both the ssh port and the
            // forwarded port, and -T -N request no terminal and no remote command.
            processStartInfo.Arguments= (string.IsNullOrWhiteSpace(PrivateKeyPath) ? "" : $"-i \"{PrivateKeyPath}\" ") +
                                        $"-p {RemotePort} " +
                                        $"-L {LocalPort}:{LocalHost}:{RemotePort} " +
                                        $"{UserName}@{RemoteHost} -T -N";
            processStartInfo.FileName = ProviderPath;
            ChannelProcess = Process.Start(processStartInfo);
            return !ChannelProcess.HasExited;
        }

        /// <summary>
        /// Needs Initiate to have run first, since ChannelProcess starts as null.
        /// </summary>
        public bool IsAlive()
        {
            return !ChannelProcess.HasExited;
        }

        public void Terminate()
        {
            if (!ChannelProcess.HasExited) { ChannelProcess.Kill(); }
        }
    }
}
