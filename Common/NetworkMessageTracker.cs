/*
 * Counts messages by ID and keeps the largest size seen for each, so the busiest and largest
 * message types can be reported. Add updates one shared info object per ID; that object sits in a
 * lookup map and in two lists. Update re-sorts both lists every iCheckSortIntervalTime ticks. The
 * two Get methods copy out up to ten entries from each list, in the order of its last sort.
 */
using System.Collections.Generic;

namespace Common
{
    public class MessageTrackerInfo
    {
        public int Count { get; set; }
        public int ID { get; set; }
        public int MaxPBSize { get; set; }
    }

    public class NetworkMessageTracker
    {
        public static int iCheckSortIntervalTime { get; set; } = 60000;
        public long iStartTime { get; set; }

        private static NetworkMessageTracker m_kInstance;
        /// <summary>
        /// Created on first access and then shared by all callers.
        /// </summary>
        public static NetworkMessageTracker Instance
        {
            get
            {
                return m_kInstance ?? (m_kInstance = new NetworkMessageTracker());
            }
        }

        public void Init()
        {
            iStartTime = TimerManager.Instance.Tick;
        }

        public void Update()
        {
            if (0 >= iStartTime)
            {
                iStartTime = TimerManager.Instance.Tick;
            }

            // With the default 60000 and a start of 1000, sorting happens on the first Update at
            // tick 61000 or later, and that tick then starts the next interval.
            if (iStartTime + iCheckSortIntervalTime > TimerManager.Instance.Tick)
            {
                return;
            }

            iStartTime = TimerManager.Instance.Tick;

            Sort();
        }

        //接受发送出去协议统计！记录协议ID，出现的次数
        public Dictionary<int, MessageTrackerInfo> CurrentMesageInfoMap = new Dictionary<int, MessageTrackerInfo>();
        public List<MessageTrackerInfo> CurrentMesageCountInfoList = new List<MessageTrackerInfo>();
        public List<MessageTrackerInfo> CurrentMesagePBSizeInfoList = new List<MessageTrackerInfo>();

        public void Add(int iMsgID, int iMaxPBSize)
        {
            MessageTrackerInfo kMessageTrackerInfo = null;
            if (!CurrentMesageInfoMap.TryGetValue(iMsgID, out kMessageTrackerInfo))
            {
                kMessageTrackerInfo = new MessageTrackerInfo();
                CurrentMesageInfoMap.Add(iMsgID, kMessageTrackerInfo);
                // The same object goes into the map and both lists, so later Count and MaxPBSize
                // changes show in every list without adding it again.
                CurrentMesageCountInfoList.Add(kMessageTrackerInfo);
                CurrentMesagePBSizeInfoList.Add(kMessageTrackerInfo);
            }

            kMessageTrackerInfo.Count++;
            kMessageTrackerInfo.ID = iMsgID;
            if (kMessageTrackerInfo.MaxPBSize < iMaxPBSize)
                kMessageTrackerInfo.MaxPBSize = iMaxPBSize;
        }

        public void Sort()
        {
            CurrentMesageCountInfoList.Sort((a, b) =>
            {
                // Negating CompareTo sorts in descending order, largest Count first. The size list
                // below is ordered the same way by MaxPBSize.
                return -a.Count.CompareTo(b.Count);
            });
            
            CurrentMesagePBSizeInfoList.Sort((a, b) =>
            {
                return -a.MaxPBSize.CompareTo(b.MaxPBSize);
            });
        }

        public void GetTopMesageCount(out List<MessageTrackerInfo> kMessageTrackerInfoList)
        {
            kMessageTrackerInfoList = new List<MessageTrackerInfo>();
            // Takes up to ten entries in the order left by the last Sort. IDs added since that
            // sort sit at the end whatever their values, and an empty list gives an empty result.
            for (int i = 0; i < 10 && i < CurrentMesageCountInfoList.Count; i++)
            {
                kMessageTrackerInfoList.Add(CurrentMesageCountInfoList[i]);
            }
        }

        public void GetTopMesagePBSize(out List<MessageTrackerInfo> kMessageTrackerInfoList)
        {
            kMessageTrackerInfoList = new List<MessageTrackerInfo>();
            for (int i = 0; i < 10 && i < CurrentMesagePBSizeInfoList.Count; i++)
            {
                kMessageTrackerInfoList.Add(CurrentMesagePBSizeInfoList[i]);
            }
        }
    }
}
