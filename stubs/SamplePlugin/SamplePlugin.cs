// Stand-in plug-in: real plug-ins are outside code that their authors ship. This one only reports
// a GUID of its own, so that ServerCheck has something to load and bind checks to.
using System;

using ServerCheck.Plugin;

namespace SamplePlugin
{
    public class SamplePlugin : IPlugin
    {
        public String getGuid()
        {
            return "6f1c2b7e-3a54-4d0e-9b8a-2c5e7d41a9f3";
        }
    }
}
