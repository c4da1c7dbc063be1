/*
 * Holds named FDT channels, which AddChannel stores in a ChannelEnum, and serves them through
 * IFdtChannelCollection and enumeration. get_Item finds a channel either by an underscore-bearing
 * name or by a one-based position.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using Jigfdt.Fdt100;

namespace DTGFDTManagerNet
{
    public partial class DTGFDTCollection : IFdtChannelCollection, IEnumerable
    {
        private ChannelEnum channelEnum;

        public DTGFDTCollection() { channelEnum = new ChannelEnum(); }

        public void AddChannel(IFdtChannel objChannel, string channelName)
        {
            channelEnum.AddChannelItems(objChannel, channelName);
        }

        int IFdtChannelCollection.Count
        {
            get
            {
                return channelEnum.objDicChannel.Count;
            }
        }

        IFdtChannel IFdtChannelCollection.get_Item(ref Object pvarIndex)
        {
            try
            {
                string name;

                // Index text that contains an underscore is matched exactly against the keys.
                // Anything else must convert to a number.
                if (pvarIndex.ToString().Contains("_"))
                {
                    foreach (string key in channelEnum.objDicChannel.Keys)
                    {
                        if (key.Equals(pvarIndex.ToString()))
                        {
                            return channelEnum.objDicChannel[key];
                        }
                    }
                }
                else
                {
                    // Positions are one-based: index 1 reads strNames[0], and that name then keys
                    // the dictionary.
                    name = channelEnum.strNames[Convert.ToInt32(pvarIndex) - 1];
                    return channelEnum.objDicChannel[name];
                }
                return null;
            }
            catch (Exception)
            {
                // A bad number, an out-of-range position or a missing key ends here and yields
                // null rather than an error.
                return null;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// DispId -4 marks the COM new-enum member, so COM clients can iterate the collection.
        /// </summary>
        [DispId(-4)]
        public IEnumerator GetEnumerator()
        {
            return new ChannelEnum { objDicChannel = channelEnum.objDicChannel, strNames = channelEnum.strNames };
        }
    }
    
}
