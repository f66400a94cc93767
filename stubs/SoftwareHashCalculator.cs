// Stand-in for the maker's Common library, which can't be had: this machine's id as a GUID string.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common.Tools.HashCalculators
{
    public class SoftwareHashCalculator : IHashCalculator
    {
        public string CalculateHash()
        {
            using (var md5 = MD5.Create())
            {
                var identity = Environment.MachineName + "/" + Environment.OSVersion.Platform;
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(identity))).ToString().ToUpperInvariant();
            }
        }
    }
}
