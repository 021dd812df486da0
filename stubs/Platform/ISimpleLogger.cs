// Stand-in for the host platform: the logger handed to the validators, writing to the console.
using System;

namespace Dalsalix.Zalvalor.Infrastructure
{
    public interface ISimpleLogger
    {
        void Log(string message);
    }

    public class ConsoleLogger : ISimpleLogger
    {
        public void Log(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
