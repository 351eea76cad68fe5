// 替身：PosCommons 的窗体基类、插件调用（DllInvoke）、XmlFiles 与 USB 设备枚举。
// DllInvoke 从程序目录加载指定 DLL，创建类并调用方法；USB 为设备，此处不枚举任何设备。
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace PosCommons.Moudule
{
    public class BaseForm : Form
    {
    }

    public class BaseMainForm : Form
    {
    }

    public class XmlFiles
    {
        private readonly string path;

        public XmlFiles(string path)
        {
            this.path = path;
        }

        /// <summary>修改节点的值并保存</summary>
        public bool SetNodeValue(string xpath, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode node = doc.SelectSingleNode(xpath);
            if (node == null) return false;
            node.InnerText = value;
            doc.Save(path);
            return true;
        }
    }

    public static class USB
    {
        public static string[] GetDevicePath(Guid classGuid, string filter)
        {
            return new string[0];
        }
    }
}

namespace PosCommons.Moudule.DLL
{
    public static class DllInvoke
    {
        /// <summary>加载程序目录下的 DLL，创建类并调用方法</summary>
        public static bool Invoke(string dllName, string className, string methodName, object[] args, out object result)
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, dllName));
            Type type = assembly.GetType(className, true);
            object instance = Activator.CreateInstance(type);
            result = type.GetMethod(methodName).Invoke(instance, args);
            return true;
        }
    }
}
