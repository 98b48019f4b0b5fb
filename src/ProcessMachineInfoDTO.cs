/*
 * A bindable set of machine-level figures for a process: an id, a version string, peak and current
 * virtual memory sizes, and total processor time. ProcessDTO creates one by deserializing its
 * MachineProcessInfo JSON. Each setter only stores the value and raises a notification.
 */
using System;
using DevExpress.Mvvm;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessMachineInfoDTO : BindableBase
    {
        private string _version;
        private int _id;
        /// <summary>
        /// Both memory figures are longs, so values beyond the int range fit.
        /// </summary>
        private long _peakVirtualMemory;
        private long _virtualMemorySize;
        /// <summary>
        /// Held as a TimeSpan, so a JSON source must supply a value Json.NET can read as a
        /// TimeSpan.
        /// </summary>
        private TimeSpan _totalProcessorTime;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public string Version
        {
            get { return _version; }
            set
            {
                _version = value;
                RaisePropertyChanged(() => Version);
            }
        }

        public long PeakVirtualMemory
        {
            get { return _peakVirtualMemory; }
            set
            {
                _peakVirtualMemory = value;
                RaisePropertyChanged(() => PeakVirtualMemory);
            }
        }

        public long VirtualMemorySize
        {
            get { return _virtualMemorySize; }
            set
            {
                _virtualMemorySize = value;
                RaisePropertyChanged(() => VirtualMemorySize);
            }
        }

        public TimeSpan TotalProcessorTime
        {
            get { return _totalProcessorTime; }
            set
            {
                _totalProcessorTime = value;
                RaisePropertyChanged(() => TotalProcessorTime);
            }
        }

    }
}
