/*
 * Holds a Thread together with an IP address string, with no behavior.
 */
using System;
using System.Threading;

namespace MobilePhoneSpeaker
{
    public class PlayVoiceThread
    {
        public Thread thread;
        public String IPaddress;
    }
}
