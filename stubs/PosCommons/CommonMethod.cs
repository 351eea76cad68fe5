// 替身：PosCommons 的公共方法（DevMethod、SystemCommon、OperateIniFile），按调用方写成。
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

namespace PosCommons.CommonMethod
{
    public static class DevMethod
    {
        /// <summary>有非回环网卡处于连接状态即视为联网</summary>
        public static bool IsConnectInternet()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    return true;
            }
            return false;
        }

        /// <summary>按进程名取进程号，未运行时为 0（Mono 运行的程序按其命令行中的 .exe 名判断）</summary>
        public static int GetPidByProcessName(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            if (processes.Length > 0) return processes[0].Id;
            foreach (Process p in Process.GetProcesses())
            {
                string cmdline = "/proc/" + p.Id + "/cmdline";
                if (!p.ProcessName.StartsWith("mono") || !File.Exists(cmdline)) continue;
                foreach (string arg in File.ReadAllText(cmdline).Split('\0'))
                {
                    if (string.Equals(Path.GetFileName(arg), processName + ".exe", StringComparison.OrdinalIgnoreCase)) return p.Id;
                }
            }
            return 0;
        }
    }

    public static class SystemCommon
    {
        /// <summary>读取系统参数</summary>
        public static string getStringSystemParam(string paramName)
        {
            object value = new PosCommons.Database.DataBase().ExecuteScalar("SELECT PARAM_VALUE FROM SYSTEM_PARAMETER WHERE PARAM_NAME = @PARAM_NAME",
                new SqlParameter[] { new SqlParameter("@PARAM_NAME", paramName) });
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}

namespace PosCommons.OperateIniFile
{
    public static class OperateIniFile
    {
        /// <summary>读取 ini 文件中某节的键值，没有时返回默认值</summary>
        public static string ReadIniData(string section, string key, string noText, string iniFilePath)
        {
            if (!File.Exists(iniFilePath)) return noText;
            string current = null;
            foreach (string raw in File.ReadAllLines(iniFilePath, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int index = line.IndexOf('=');
                if (index > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, index).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(index + 1).Trim();
            }
            return noText;
        }
    }
}
