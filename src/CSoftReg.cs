using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace pdfsm
{
    /// <summary>
    /// 机器码和注册码。只用.NET自身给出的信息，不用WMI（Mono不支持），没有网卡时也不抛异常
    /// </summary>
    class CSoftReg
    {
        /// <summary>
        /// Physical address of the first network adapter that has one, or "".
        /// </summary>
        public string GetNetworkAdpaterID()
        {
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string address = adapter.GetPhysicalAddress().ToString();
                    if (address != "")
                    {
                        return address;
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// The processor identifier that the system gives the process, or "".
        /// </summary>
        public string getCpu()
        {
            return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "";
        }

        /// <summary>
        /// 机器码：网卡地址和处理器标识的摘要，16位十六进制
        /// </summary>
        public string getMachineCodes()
        {
            return digest(GetNetworkAdpaterID() + "|" + getCpu());
        }

        /// <summary>
        /// 注册码：由机器码导出
        /// </summary>
        public string getRegisterCodes(string machineCodes)
        {
            return digest("pdfsm-reg:" + machineCodes.ToUpper());
        }

        private static string digest(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }
    }
}
