// Stand-in for the VAMemory library, which no registry serves. It reads another process's memory through
// /proc/PID/mem, with only the members that Form1 calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

public class VAMemory
{
    /// <summary>
    /// 0 when not attached to any process.
    /// </summary>
    private readonly int pid;

    public VAMemory()
    {
    }

    /// <summary>
    /// Attaches to the running process of that name, if there is one.
    /// </summary>
    public VAMemory(string processName)
    {
        Process process = Process.GetProcessesByName(processName).FirstOrDefault();
        if (process != null) { pid = process.Id; }
    }

    public bool CheckProcess()
    {
        return pid != 0 && Directory.Exists("/proc/" + pid);
    }

    public int ReadInt32(IntPtr address)
    {
        return BitConverter.ToInt32(Read(address, 4), 0);
    }

    public double ReadDouble(IntPtr address)
    {
        return BitConverter.ToDouble(Read(address, 8), 0);
    }

    /// <summary>
    /// Throws when the process is gone or the address is not mapped in it.
    /// </summary>
    private byte[] Read(IntPtr address, int count)
    {
        using (var memory = new FileStream("/proc/" + pid + "/mem", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
        {
            memory.Seek(address.ToInt64(), SeekOrigin.Begin);
            byte[] buffer = new byte[count];
            if (memory.Read(buffer, 0, count) != count) { throw new IOException("Cannot read " + count + " bytes at " + address); }
            return buffer;
        }
    }
}
