/*
 * Describes a process record: its name, parent, registration, machine and busy flag, plus a JSON
 * string of machine process info. Setting MachineProcessInfo parses that JSON into
 * ParsedMachineProcessInfo, whose setter is private, so the two stay in step. IsOperational
 * combines the registration's enabled flag with IsAlive, a freshness test on the Created and
 * Edited values inherited from the base model.
 */
using Newtonsoft.Json;
using System;
using Welnevel.Ted.Common.Models.Base;

namespace Welnevel.Ted.Common.Models
{
    public class ProcessDTO : LightDeletableModel
    {
        private string _name;
        private int? _parentProcessId;
        private int _processRegistrationId;
        private bool _processRegistrationIsEnabled;
        private bool? _isBusy;
        private string _machine;
        private string _machineProcessInfo;
        private ProcessMachineInfoDTO _parsedMachineProcessInfo;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public int? ParentProcessId
        {
            get { return _parentProcessId; }
            set
            {
                _parentProcessId = value;
                RaisePropertyChanged(() => ParentProcessId);
            }
        }

        public int ProcessRegistrationId
        {
            get { return _processRegistrationId; }
            set
            {
                _processRegistrationId = value;
                RaisePropertyChanged(() => ProcessRegistrationId);
            }
        }

        public bool ProcessRegistrationIsEnabled
        {
            get { return _processRegistrationIsEnabled; }
            set
            {
                _processRegistrationIsEnabled = value;
                RaisePropertyChanged(() => ProcessRegistrationIsEnabled);
                // IsOperational is derived from this flag, so bound views are told to re-read it
                // too. IsAlive changes with the passing of time alone, and nothing raises a
                // notification for it.
                RaisePropertyChanged(() => IsOperational);
            }
        }

        public bool IsAlive
        {
            // Alive when created or edited less than ten minutes ago by local time. For example, a
            // last edit at 10:00 counts as alive until 10:10, and from exactly 10:10 on it is
            // false.
            get { return Created > DateTime.Now.AddMinutes(-10) || Edited > DateTime.Now.AddMinutes(-10); }
        }

        public bool IsOperational => ProcessRegistrationIsEnabled && IsAlive;

        public bool? IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public string Machine
        {
            get { return _machine; }
            set
            {
                _machine = value;
                RaisePropertyChanged(() => Machine);
            }
        }


        public string MachineProcessInfo
        {
            get
            {
                return _machineProcessInfo;
            }
            set
            {
                _machineProcessInfo = value;
                // A null or blank string sets the parsed info to null. Otherwise the JSON is
                // deserialized using the IgnoreDataContractAttributeContractResolver settings. If
                // Json.NET throws on malformed text, the raw field has already been assigned and
                // no MachineProcessInfo notification is raised.
                ParsedMachineProcessInfo = !string.IsNullOrWhiteSpace(_machineProcessInfo)
                    ? JsonConvert.DeserializeObject<ProcessMachineInfoDTO>(_machineProcessInfo,
                        new JsonSerializerSettings { ContractResolver = new IgnoreDataContractAttributeContractResolver() })
                    : null;
                RaisePropertyChanged(() => MachineProcessInfo);
            }
        }

        public ProcessMachineInfoDTO ParsedMachineProcessInfo
        {
            get { return _parsedMachineProcessInfo; }
            // Only assigning MachineProcessInfo updates this value, so the parsed object always
            // reflects the last string that parsed.
            private set
            {
                _parsedMachineProcessInfo = value;
                RaisePropertyChanged(() => ParsedMachineProcessInfo);
            }
        }
    }
}
