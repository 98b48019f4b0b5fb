/*
 * Builds models, changes them and checks what they report, using Raised as the shared helper that
 * captures PropertyChanged names around an action. Most tests start from a new instance, so the
 * assertions also record the defaults: Id 0 means a record can be added but not deleted, empty
 * required fields fail validation, and child collections already exist. The map service tests
 * share the three-layer description from RuleTests.Description. JsonTransfer checks that only data
 * fields survive a JSON round trip, while state and derived flags are left out.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ted.Model.Enums;
using Welnevel.Ags.Model.DTOs;
using Welnevel.Ted.Common.Enums;
using Welnevel.Ted.Common.Models;
using Xunit;

namespace Welnevel.Ted.Common.Tests
{
    /// <summary>
    /// One test for each job the library offers (shared/JOBS.md).
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Names raised by PropertyChanged while the action runs.
        /// </summary>
        internal static List<string> Raised(INotifyPropertyChanged model, Action action)
        {
            // Each call adds a new handler and returns its own list, which keeps every name in the
            // order raised, repeats included.
            var names = new List<string>();
            model.PropertyChanged += (sender, args) => names.Add(args.PropertyName);
            // The handler is attached before the action runs, so every notification the action
            // causes is captured.
            action();
            return names;
        }

        [Fact]
        public void ChangeNotification()
        {
            var login = new LoginDTO();
            // Equal rather than Contains: setting LoginDTO.Name must raise exactly one
            // notification, for Name itself.
            Assert.Equal(new[] { "Name" }, Raised(login, () => login.Name = "jnovak"));

            var attachment = new DocAttachmentDTO();
            // IsImportableSource depends on both the file name and the deleted flag, so a change
            // to either must announce it.
            Assert.Contains("IsImportableSource", Raised(attachment, () => attachment.FileName = "plan.dwg"));
            Assert.Contains("IsImportableSource", Raised(attachment, () => attachment.IsDeleted = true));
            var document = new DocDocumentPlainDTO();
            Assert.Contains("DisplayNumber", Raised(document, () => document.DocNumber = 15));
            Assert.Contains("DisplayNumber", Raised(document, () => document.YearNumber = 2023));
            var process = new ProcessDTO();
            Assert.Contains("IsOperational", Raised(process, () => process.ProcessRegistrationIsEnabled = true));
            var run = new ValidationRunDTO();
            // Replacing the whole Results collection must announce all three derived counts.
            var runNames = Raised(run, () => run.Results = new ObservableCollection<ValidationResultDTO>());
            Assert.Contains("ResultsCount", runNames);
            Assert.Contains("ErrorCount", runNames);
            Assert.Contains("WarnCount", runNames);
            var geodesist = new DocAuthorisedGeodesistDTO();
            Assert.Contains("DocumentsCount", Raised(geodesist, () => geodesist.Documents.Add(new DocDocumentDTO())));
            // After the collection is swapped for a new one, adding to the new one must still
            // raise DocumentsCount, so the model must follow the replacement and not only the
            // collection it began with.
            geodesist.Documents = new ObservableCollection<DocDocumentDTO>();
            Assert.Contains("DocumentsCount", Raised(geodesist, () => geodesist.Documents.Add(new DocDocumentDTO())));
            var group = new ValidationGroupDTO();
            Assert.Contains("CanDelete", Raised(group, () => group.Validations.Add(new ValidationDTO())));
        }

        [Fact]
        public void DirtyTracking()
        {
            var organization = new OrganizationDTO { Name = "Geo" };
            // Set before tracking is enabled, to show that enabling tracking resets the flag to
            // false.
            organization.IsDirty = true;
            var delayed = new List<string>();
            var dirty = new List<string>();
            organization.DelayedPropertyChanged += (sender, args) => delayed.Add(args.PropertyName);
            organization.DirtyChanged += (sender, args) => dirty.Add(args.PropertyName);

            organization.IsDirtyEnabled = true;
            Assert.False(organization.IsDirty);

            // The first tracked change marks the model dirty and raises both
            // DelayedPropertyChanged and DirtyChanged with the property name.
            organization.Name = "Geo 2";
            Assert.True(organization.IsDirty);
            Assert.Equal(new[] { "Name" }, delayed);
            Assert.Equal(new[] { "Name" }, dirty);

            // Clearing the flag by hand raises no DirtyChanged, so the list still holds only Name.
            organization.IsDirty = false;
            Assert.False(organization.IsDirty);
            Assert.Equal(new[] { "Name" }, dirty);

            // Enabling again keeps the model clean until ParentId changes, which raises
            // DirtyChanged a second time, so the event fires again after a reset.
            organization.IsDirtyEnabled = true;
            Assert.False(organization.IsDirty);
            organization.ParentId = 4;
            Assert.True(organization.IsDirty);
            Assert.Equal(new[] { "Name", "ParentId" }, dirty);
        }

        [Fact]
        public void Validation()
        {
            var user = new AppUserDTO();
            // A new user has four empty required fields, so Validate yields four results and
            // stores one message under each property name.
            var results = user.Validate(null).ToList();

            Assert.Equal(4, results.Count);
            Assert.Equal("Email is required", user.PropertyValidationResults["Email"].ErrorMessage);
            Assert.Equal("Username is required", user.PropertyValidationResults["UserName"].ErrorMessage);
            Assert.Equal("Surname is required", user.PropertyValidationResults["LastName"].ErrorMessage);
            Assert.Equal("Organisation is required", user.PropertyValidationResults["OrganizationId"].ErrorMessage);
            Assert.Equal("Name is required", ((IDataErrorInfo)new OrganizationDTO())["Name"]);
            // The passed value is judged instead of the stored one, which is still unset on this
            // user.
            Assert.Null(user.ValidateProperty("OrganizationId", 3));
        }

        [Fact]
        public void ErrorProviderHooks()
        {
            var organization = new OrganizationDTO();
            var propertyInfo = new ErrorInfo();
            var info = new ErrorInfo();

            // GetPropertyError fills the error for one property, and GetError fills the model-wide
            // one. A new organisation reports the model-wide error as Already exists, and both
            // errors come back as Critical.
            organization.GetPropertyError("Name", propertyInfo);
            organization.GetError(info);

            Assert.Equal("Name is required", propertyInfo.ErrorText);
            Assert.Equal(ErrorType.Critical, propertyInfo.ErrorType);
            Assert.Equal("Already exists", info.ErrorText);
            Assert.Equal(ErrorType.Critical, info.ErrorType);

            organization.Name = "Geo";
            var untouched = new ErrorInfo();
            // With a name set, neither call touches the passed info, so its text stays null and
            // its type stays at the default rather than Critical.
            organization.GetPropertyError("Name", untouched);
            organization.GetError(untouched);
            Assert.Null(untouched.ErrorText);
            Assert.NotEqual(ErrorType.Critical, untouched.ErrorType);
        }

        [Fact]
        public void AddUpdateDeleteRules()
        {
            var validation = new ValidationDTO { Name = "Overlaps", ToolName = "CheckOverlaps" };
            // Id 0 marks a new record that can be added and updated but not deleted; a positive Id
            // turns adding off and deleting on.
            Assert.True(validation.CanAdd);
            Assert.True(validation.CanUpdate);
            Assert.False(validation.CanDelete);

            validation.Id = 5;
            Assert.False(validation.CanAdd);
            Assert.True(validation.CanDelete);

            // A record already marked deleted cannot be deleted again.
            validation.IsDeleted = true;
            Assert.False(validation.CanDelete);

            // A whitespace-only tool name counts as missing and blocks updating.
            validation.ToolName = " ";
            Assert.False(validation.CanUpdate);
        }

        [Fact]
        public void AccessRoles()
        {
            // Roles are ordered Admin 0, Supervizor 1, Manager 2, Operator 3, and a user passes a
            // check when its own value is not above the required one. For example, Manager 2
            // passes Manager and Operator 3 but fails Supervizor 1.
            var admin = new AppUserDTO { AccessRole = TedAccessRoleEnum.Admin };
            var manager = new AppUserDTO { AccessRole = TedAccessRoleEnum.Manager };
            var operatorUser = new AppUserDTO { AccessRole = TedAccessRoleEnum.Operator };

            Assert.True(admin.IsAdmin && admin.IsSupervizor && admin.IsManager && admin.IsOperator);
            Assert.False(manager.IsSupervizor);
            Assert.True(manager.IsManager && manager.IsOperator);
            Assert.False(operatorUser.IsAdmin);
            Assert.True(operatorUser.IsOperator);
            Assert.False(operatorUser.HasAccessRole(TedAccessRoleEnum.Admin));
        }

        [Fact]
        public void Attachments()
        {
            // The extension check ignores case, while FileNameExt keeps the name's own case, dot
            // included.
            var attachment = new DocAttachmentDTO { FileName = "plan.DWG" };

            Assert.True(attachment.IsImportableSource);
            Assert.Equal(".DWG", attachment.FileNameExt);
        }

        [Fact]
        public void MapServiceLayers()
        {
            // The ids are stored before the description arrives. Setting the description resolves
            // them to layer objects listed as 1, 3 rather than the stored 3, 1, with names joined
            // by a bare comma.
            var service = new DsMapServiceDTO { VisibleLayersIds = "3,1" };
            service.AgsMapServiceDesc = RuleTests.Description();

            Assert.Equal(new long[] { 1, 3 }, service.VisibleLayers.Cast<ServiceLayerDTO>().Select(x => x.Id));
            Assert.Equal("Parcels,Roads", service.VisibleLayersNames);

            // Assigning layers 3 then 2 writes the ids back as 2,3 and the names as Rivers,Roads,
            // so the stored order does not follow the assignment order.
            service.VisibleLayers = service.AgsMapServiceDesc.Layers.Where(x => x.Id != 1).Reverse().Cast<object>().ToList();
            Assert.Equal("2,3", service.VisibleLayersIds);
            Assert.Equal("Rivers,Roads", service.VisibleLayersNames);
        }

        [Fact]
        public void EventMessages()
        {
            var message = new EventMessageDTO { SubjectName = "Undefined" };
            // Parameter names are matched without regard to case, as the lowercase lookup shows,
            // and the raw string is converted to the requested type.
            message.Parameters.Add(new EventParameterDTO { Name = "ChangesetId", Value = "42" });

            Assert.Equal(TedEventSubjectEnum.Undefined, message.SubjectAsEnum);
            // A plain message with no subject name reads as Undefined.
            Assert.Equal(TedEventSubjectEnum.Undefined, new EventMessagePlainDTO().SubjectAsEnum);
            Assert.Equal("42", message.ParameterChangesetId);
            Assert.Equal(42, message.GetParamaterValue<int>("changesetid", 0));
        }

        [Fact]
        public void Processes()
        {
            var process = new ProcessDTO { ProcessRegistrationIsEnabled = true };
            // PeakVirtualMemory exceeds the int range, so the parsed value must hold a long.
            process.MachineProcessInfo = "{\"Id\":7,\"Version\":\"2.1\",\"PeakVirtualMemory\":5000000000}";

            Assert.Equal(7, process.ParsedMachineProcessInfo.Id);
            Assert.Equal("2.1", process.ParsedMachineProcessInfo.Version);
            Assert.Equal(5000000000L, process.ParsedMachineProcessInfo.PeakVirtualMemory);
            // A new process with registration enabled counts as alive and operational.
            Assert.True(process.IsAlive);
            Assert.True(process.IsOperational);
            // Content of 500 characters or fewer comes back unchanged.
            Assert.Equal("short", new ProcessLogDTO { Content = "short" }.ContentLast500);
        }

        [Fact]
        public void CountsAndDerivedValues()
        {
            var organization = new OrganizationDTO();
            organization.Users.Add(new AppUserDTO());
            var child = new OrganizationDTO();
            child.Users.Add(new AppUserDTO());
            child.Childs.Add(new OrganizationDTO { Users = new ObservableCollection<AppUserDTO> { new AppUserDTO(), new AppUserDTO() } });
            organization.Childs.Add(child);
            // UserCount adds up users over the whole child tree: 1 here, 1 in the child and 2 in
            // the grandchild make 4.
            Assert.Equal(4, organization.UserCount);

            var group = new FeatureTypeGroupDTO();
            group.FeatureTypes.Add(new FeatureTypeDTO());
            group.FeatureTypes.Add(new FeatureTypeDTO { IsDeleted = true });
            // Deleted feature types and groups are left out of the counts, so two of each give 1.
            Assert.Equal(1, group.FeatureTypeCount);
            var category = new FeatureTypeCategoryDTO();
            category.FeatureTypeGroups.Add(group);
            category.FeatureTypeGroups.Add(new FeatureTypeGroupDTO { IsDeleted = true });
            Assert.Equal(1, category.FeatureTypeGroupCount);

            var company = new DocCompanyDTO();
            company.Documents.Add(new DocDocumentDTO());
            company.Documents.Add(new DocDocumentDTO { IsDeleted = true });
            Assert.Equal(1, company.DocumentsCount);
            var geodesist = new DocAuthorisedGeodesistDTO();
            geodesist.Documents.Add(new DocDocumentDTO { IsDeleted = true });
            // A geodesist whose only document is deleted counts 0.
            Assert.Equal(0, geodesist.DocumentsCount);

            // DisplayNumber joins the document number and the year with a slash.
            Assert.Equal("15/2023", new DocDocumentPlainDTO { DocNumber = 15, YearNumber = 2023 }.DisplayNumber);
        }

        [Fact]
        public void Layers()
        {
            // Each layer class reports its own layer type as soon as it is constructed.
            Assert.Equal(TedLayerTypeEnum.FeatureClass, new LayerFeatureClassDTO().LayerType);
            Assert.Equal(TedLayerTypeEnum.FeatureTypeCategory, new LayerFeatureTypeCategoryDTO().LayerType);
            Assert.Equal(TedLayerTypeEnum.FeatureTypeGroup, new LayerFeatureTypeGroupDTO().LayerType);
            Assert.Equal(TedLayerTypeEnum.MapService, new LayerMapServiceDTO().LayerType);

            var layer = new LayerMapServiceDTO { IsAerial = true };
            // Basemap and aerial are exclusive: setting IsBasemap clears IsAerial.
            layer.IsBasemap = true;
            Assert.False(layer.IsAerial);
            Assert.True(layer.IsBasemap);
        }

        [Fact]
        public void Project()
        {
            var project = new ProjectDTO();

            Assert.Equal("TED", project.Toc.Name);
            // The table of contents is created once, and the same instance is returned on every
            // read.
            Assert.Same(project.Toc, project.Toc);
            Assert.Empty(project.Config);
            Assert.Empty(project.Layers);
            // A null collection assigned to Items or Parameters reads back as an empty one.
            Assert.Empty(new ProjectTocGroupDTO { Items = null }.Items);
            Assert.Empty(new ProjectConfigDTO { Parameters = null }.Parameters);
        }

        [Fact]
        public void JsonTransfer()
        {
            // Id 3 makes this an existing record, so CanAdd is false before the round trip.
            var user = new AppUserDTO { Id = 3, Email = "jan@example.com", AccessRole = TedAccessRoleEnum.Manager, IsSelected = true };
            user.IsDirtyEnabled = true;
            user.LastName = "Novak";
            Assert.False(user.CanAdd);

            // Parsing the output into a JObject lets the test look for property names that must be
            // absent.
            var json = JObject.Parse(JsonConvert.SerializeObject(user));
            var copy = JsonConvert.DeserializeObject<AppUserDTO>(json.ToString());

            Assert.Equal(3, copy.Id);
            Assert.Equal("jan@example.com", copy.Email);
            Assert.Equal("Novak", copy.LastName);
            Assert.Equal(TedAccessRoleEnum.Manager, copy.AccessRole);
            // State and derived members, such as the dirty and selection flags, the Can rules and
            // the stored validation results, stay out of the JSON, so a copy carries only data.
            foreach (var name in new[] { "IsDirty", "IsSelected", "IsDirtyEnabled", "CanAdd", "CanUpdate", "CanDelete", "PropertyValidationResults" })
            {
                Assert.False(json.ContainsKey(name), name);
            }

            var service = new DsMapServiceDTO { VisibleLayersIds = "1" };
            // The stored id string is serialised, while the service description and the resolved
            // layer objects are not.
            service.AgsMapServiceDesc = RuleTests.Description();
            var serviceJson = JObject.Parse(JsonConvert.SerializeObject(service));
            Assert.Equal("1", serviceJson["VisibleLayersIds"].ToString());
            Assert.False(serviceJson.ContainsKey("AgsMapServiceDesc"));
            Assert.False(serviceJson.ContainsKey("VisibleLayers"));
            // IsLocal and FeatureService are likewise left out even when set.
            Assert.False(JObject.Parse(JsonConvert.SerializeObject(new ValidationResultDTO { IsLocal = true })).ContainsKey("IsLocal"));
            Assert.False(JObject.Parse(JsonConvert.SerializeObject(new ProjectLayerMpkDTO { FeatureService = 1 })).ContainsKey("FeatureService"));
        }
    }
}
