// Stand-in for the Android device behind AndroidJavaClass. It prints and records each call; a call
// that returns a string answers from Answers, which the host fills with the device's values, and
// null where the device has none.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        /// <summary>
        /// Each call the device received, as "class.method(arg1, arg2)".
        /// </summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>
        /// The device's answer for each method that returns a string.
        /// </summary>
        public static readonly Dictionary<string, string> Answers = new Dictionary<string, string>();

        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
            Console.WriteLine("[device] " + call);
            Calls.Add(call);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            CallStatic(methodName, args);
            string answer;
            Answers.TryGetValue(methodName, out answer);
            return (T)(object)answer;
        }
    }
}
