/*
 * Walks a user through validation as an editor would: it reads the email error through
 * IDataErrorInfo and checks CanAdd before and after the four required fields are set. It then
 * parses a process's machine-info JSON and reads one typed value.
 */
using System;
using System.ComponentModel;
using Welnevel.Ted.Common.Models;

namespace Welnevel.Ted.Common.Example
{
    /// <summary>
    /// Validates a user as an editor would, then reads a process's machine info.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var user = new AppUserDTO();
            Console.WriteLine("Email: " + ((IDataErrorInfo)user)["Email"]);
            Console.WriteLine("CanAdd = " + user.CanAdd);

            user.Email = "jan.novak@example.com";
            user.UserName = "jnovak";
            user.LastName = "Novak";
            user.OrganizationId = 1;
            Console.WriteLine("CanAdd = " + user.CanAdd);

            var process = new ProcessDTO { MachineProcessInfo = "{\"Id\":7,\"Version\":\"2.1\"}" };
            Console.WriteLine("Version = " + process.ParsedMachineProcessInfo.Version);
        }
    }
}
