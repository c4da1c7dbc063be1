/*
 * Enumerates channels in insertion order: a name list fixes the order, a name-keyed dictionary
 * holds the channels, and a cursor starting at -1 walks the list.
 */
using System.Collections;
using System.Collections.Generic;
using Jigfdt.Fdt100;

namespace DTGFDTManagerNet
{
    public class ChannelEnum : IEnumerator
    {
        public Dictionary<string, IFdtChannel> objDicChannel = new Dictionary<string, IFdtChannel>();
        public List<string> strNames = new List<string>();
        private int position = -1;

        public void AddChannelItems(IFdtChannel objChannel, string channelName)
        {
            // Dictionary.Add throws on a duplicate name before the list is touched, so both stay
            // in step.
            objDicChannel.Add(channelName, objChannel);
            strNames.Add(channelName);
        }

        public object Current
        {
            // Before the first MoveNext, or once it has returned false, position is outside the
            // list and this throws.
            get { return objDicChannel[strNames[position]]; }
        }

        public bool MoveNext()
        {
            return ++position < strNames.Count;
        }

        public void Reset()
        {
            position = -1;
        }
    }
}
