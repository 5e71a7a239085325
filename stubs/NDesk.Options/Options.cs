// Stand-in for the NDesk.Options command-line parser: the callers' OptionSet and OptionException
// under the NDesk.Options namespace, handing the parsing on to the served Mono.Options package.
using System;
using System.Collections.Generic;

namespace NDesk.Options
{
    public class OptionSet : Mono.Options.OptionSet
    {
        /// <summary>Adds an option; returns this set so that calls chain and initialisers work.</summary>
        public new OptionSet Add(string prototype, string description, Action<string> action)
        {
            base.Add(prototype, description, action);
            return this;
        }

        /// <summary>Parses the arguments; a bad option throws NDesk's OptionException.</summary>
        public new List<string> Parse(IEnumerable<string> arguments)
        {
            try
            {
                return base.Parse(arguments);
            }
            catch (Mono.Options.OptionException e)
            {
                throw new OptionException(e.Message, e.OptionName, e);
            }
        }
    }

    public class OptionException : Exception
    {
        public OptionException(string message, string optionName, Exception innerException)
            : base(message, innerException)
        {
            OptionName = optionName;
        }

        public string OptionName { get; private set; }
    }
}
