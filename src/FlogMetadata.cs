/*
 * Plain value types describing events and their arguments, plus two two-state enums; nothing here
 * holds logic.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Ctlrsvc.Flog
{
    public struct ArgumentDescriptor
    {
        public String name;
        public String type;
        public String unit;
        public bool sensitive;
        public String description;
    }

    public struct EventDescriptor
    {
        public String name;
        public int id;
        public String description;
        /// <summary>
        /// Struct copies share this one list reference, and it stays null until assigned.
        /// </summary>
        public List<ArgumentDescriptor> arguments;
    }

    enum PriStates {
        Disconnected,
        Connected
    };

    enum LogStates {
        PreparingMetadata,
        ReadyToLog
    };
}
