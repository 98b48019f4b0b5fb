/*
 * Describes a project: an extent given by XMin, YMin, XMax and YMax, a changeset id, an edit area
 * kept as a JSON string, a string-keyed config, a table-of-contents tree and a list of layers. The
 * abstract ProjectTocItemDTO is the base of every tree node, carrying id, order, name, visibility
 * and a scale range. ProjectTocGroupDTO derives from it and holds child items, so Toc is the root
 * of a nested tree. The collection-valued properties are created on first read, so a new
 * ProjectDTO exposes an empty config, a root group named "TED" and an empty layer list.
 */
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Welnevel.Ted.Common.Models
{
    /// <summary>
    /// Base for every node of the table-of-contents tree. Group Items stores children as this type,
    /// so one group can mix subgroups with other item kinds.
    /// </summary>
    public abstract class ProjectTocItemDTO : BindableBase
    {
        private int _order;
        private string _name;
        /// <summary>
        /// MinScale and MaxScale are stored independently; no ordering between them is enforced
        /// here.
        /// </summary>
        private double _minScale;
        private double _maxScale;
        private int _id;
        private bool _isVisible;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        public int Order
        {
            get { return _order; }
            set
            {
                _order = value;
                RaisePropertyChanged(() => Order);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// ProjectTocGroupDTO hides this property with a nullable IsVisible of its own. Code
        /// holding a group through a ProjectTocItemDTO reference reads and writes this field, not
        /// the group's.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                RaisePropertyChanged(() => IsVisible);
            }
        }

        public double MinScale
        {
            get { return _minScale; }
            set
            {
                _minScale = value;
                RaisePropertyChanged(() => MinScale);
            }
        }

        public double MaxScale
        {
            get { return _maxScale; }
            set
            {
                _maxScale = value;
                RaisePropertyChanged(() => MaxScale);
            }
        }
    }

    public class ProjectDTO : BindableBase
    {
        private int _changesetId;

        /// <summary>
        /// The extent is four separate numbers. Nothing here enforces XMin &lt;= XMax or YMin &lt;=
        /// YMax.
        /// </summary>
        private double _xMin;
        private double _yMin;
        private double _xMax;
        private double _yMax;
        private ProjectTocGroupDTO _toc;
        private ObservableCollection<ProjectLayerDTO> _layers;
        private Dictionary<string, string> _config;
        private string _editAreaJson;

        public int ChangesetId
        {
            get { return _changesetId; }
            set
            {
                _changesetId = value;
                RaisePropertyChanged(() => ChangesetId);
            }
        }

        public double XMin
        {
            get { return _xMin; }
            set
            {
                _xMin = value;
                RaisePropertyChanged(() => XMin);
            }
        }

        public double YMin
        {
            get { return _yMin; }
            set
            {
                _yMin = value;
                RaisePropertyChanged(() => YMin);
            }
        }

        public double XMax
        {
            get { return _xMax; }
            set
            {
                _xMax = value;
                RaisePropertyChanged(() => XMax);
            }
        }

        public double YMax
        {
            get { return _yMax; }
            set
            {
                _yMax = value;
                RaisePropertyChanged(() => YMax);
            }
        }

        /// <summary>
        /// The edit area is kept as raw JSON text and is not parsed or validated here.
        /// </summary>
        public string EditAreaJson { get => _editAreaJson; set { _editAreaJson = value; RaisePropertyChanged(() => EditAreaJson); } }

        public Dictionary<string, string> Config
        {
            // Never null on read: a missing or null-assigned dictionary is replaced by an empty
            // one, without a notification. Changes inside the dictionary raise none either.
            get { return _config ?? (_config = new Dictionary<string, string>()); }
            set
            {
                _config = value;
                RaisePropertyChanged(() => Config);
            }
        }

        public ProjectTocGroupDTO Toc
        {
            // On a read with no group set, a root group named "TED" is created. Assigning null and
            // reading again builds a fresh, empty root.
            get { return _toc ?? (_toc = new ProjectTocGroupDTO {Name = "TED" }); }
            set
            {
                _toc = value;
                RaisePropertyChanged(() => Toc);
            }
        }

        public ObservableCollection<ProjectLayerDTO> Layers
        {
            // Typed as the abstract ProjectLayerDTO, so the list can hold any subclass, such as
            // ProjectLayerMapServiceDTO and ProjectLayerMpkDTO. It is never null on read.
            get { return _layers ?? (_layers = new ObservableCollection<ProjectLayerDTO>()); }
            set
            {
                _layers = value;
                RaisePropertyChanged(() => Layers);
            }
        }

    }
}
