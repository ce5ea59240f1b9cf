// Stand-in for Firebase Analytics (Firebase.Analytics): keeps each logged event in memory and prints
// it on one line instead of sending it to the service.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Firebase.Analytics
{
    public class Parameter
    {
        public string Name { get; private set; }
        public string Value { get; private set; }

        public Parameter(string parameterName, string parameterValue)
        {
            Name = parameterName;
            Value = parameterValue;
        }
    }

    public static class FirebaseAnalytics
    {
        /// <summary>Each event logged: its name and parameters.</summary>
        public static readonly List<KeyValuePair<string, Parameter[]>> Events = new List<KeyValuePair<string, Parameter[]>>();

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            Events.Add(new KeyValuePair<string, Parameter[]>(name, parameters));
            Console.WriteLine("Firebase event " + name + ": " + string.Join(", ", parameters.Select(p => p.Name + "=" + p.Value)));
        }
    }
}
