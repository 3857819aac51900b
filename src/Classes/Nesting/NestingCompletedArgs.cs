/*
 * Event data holding a list of created sheets, a group number and a log string, all set by the
 * caller.
 */
using Clipper2Lib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace AlsaTec.Classes.Nesting
{
    public class NestingCompletedArgs : EventArgs
    {
        public List<clsSheet> CreatedSheets { get; set; }

        public int GroupNumber { get; set; }
        public string Log;

        /// <summary>
        /// Leaves CreatedSheets and Log null and GroupNumber zero until assigned.
        /// </summary>
        public NestingCompletedArgs()
        {

        }

    }

}
