// Stand-in for threadstack.exe, the outside tool that reports the top of the stack of a process's thread 0. Here it
// is found from the process itself: the stack pointer of its main thread in /proc/PID/syscall, and the end of the
// mapping in /proc/PID/maps that holds it.
using System;
using System.IO;
using System.Linq;

static class Program
{
    static void Main(string[] args)
    {
        string pid = args[0];
        // "NR ARG1 ... ARG6 SP PC" while in a system call, "-1 SP PC" between them: SP is next to last.
        string[] syscall = File.ReadAllText("/proc/" + pid + "/syscall").Split(' ');
        ulong stackPointer = Convert.ToUInt64(syscall[syscall.Length - 2], 16);
        ulong top = File.ReadLines("/proc/" + pid + "/maps")
            .Select(line => line.Split(' ')[0].Split('-').Select(address => Convert.ToUInt64(address, 16)).ToArray())
            .First(range => range[0] <= stackPointer && stackPointer < range[1])[1];
        Console.Write("0 BASE ADDRESS: " + top.ToString("X") + "\r\nTID: " + pid + "\r\n");
    }
}
