/*
 * Pins down the edge cases behind the job tests: which properties dirty or validate a model, the
 * message each model gives for a missing or out-of-range field, and what blocks deletion. It also
 * covers how attachments, map services, event parameters, processes, layer flags and validation
 * runs treat blank, unknown, deleted or boundary input. Description supplies a three-layer map
 * service used here and by JobTests. AllInvalidModel fails every property, so the set of validated
 * properties can be read from the stored results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Welnevel.Ags.Model.DTOs;
using Welnevel.Ted.Common.Enums;
using Welnevel.Ted.Common.Models;
using Welnevel.Ted.Common.Models.Base;
using Xunit;

namespace Welnevel.Ted.Common.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Layers 1 "Parcels" and 3 "Roads", visible by default, and 2 "Rivers".
        /// </summary>
        internal static ServiceDescDTO Description()
        {
            // Layers 1 and 3 are the default-visible ones that a service with no stored ids falls
            // back to, and layer 2 lets tests show an id being kept or dropped.
            return new ServiceDescDTO
            {
                Layers = new List<ServiceLayerDTO>
                {
                    new ServiceLayerDTO { Id = 1, Name = "Parcels", DefaultVisibility = true },
                    new ServiceLayerDTO { Id = 2, Name = "Rivers" },
                    new ServiceLayerDTO { Id = 3, Name = "Roads", DefaultVisibility = true }
                }
            };
        }

        /// <summary>
        /// A model whose every property is invalid, to see which properties are validated.
        /// </summary>
        private class AllInvalidModel : ModelBase
        {
            public override string ValidateProperty(string propertyName, object propertyValue = null)
            {
                // Every property fails, so the keys that Validate leaves in
                // PropertyValidationResults are exactly the properties it checks.
                return "Invalid";
            }
        }

        [Fact]
        public void DirtyIgnoredPropertiesAndDisabledNotificationDoNotDirty()
        {
            var attachment = new DocAttachmentDTO();
            attachment.IsDirtyEnabled = true;
            // Dirty tracking ignores the download and upload flags.
            attachment.IsDownloading = true;
            attachment.IsUploading = true;
            Assert.False(attachment.IsDirty);

            // With property change notification off, a real data change does not dirty the model
            // either, and turning it back on restores tracking for the next change.
            attachment.IsPropertyChangedEnabled = false;
            attachment.FileName = "plan.dwg";
            Assert.False(attachment.IsDirty);

            attachment.IsPropertyChangedEnabled = true;
            attachment.FileName = "plan.dxf";
            Assert.True(attachment.IsDirty);
        }

        [Fact]
        public void ValidationSkipsIgnoredPropertiesJoinsMessagesAndCanBeTurnedOff()
        {
            var model = new AllInvalidModel();
            model.Validate(null);
            // Id is validated, while the IsDirty state flag and the derived CanAdd are skipped.
            Assert.Contains("Id", model.PropertyValidationResults.Keys);
            Assert.DoesNotContain("IsDirty", model.PropertyValidationResults.Keys);
            Assert.DoesNotContain("CanAdd", model.PropertyValidationResults.Keys);

            var organization = new OrganizationDTO();
            organization.Validate(null);
            // A result added after validation is appended to the existing message with a full stop
            // and a space, giving Name is required. Too short.
            organization.AddValidationResult(() => organization.Name, "Too short");
            Assert.Equal("Name is required. Too short", organization.PropertyValidationResults["Name"].ErrorMessage);

            // With validation turned off, Validate yields nothing and CanAdd is true, although
            // every required field is empty.
            var user = new AppUserDTO { IsValidatable = false };
            Assert.Empty(user.Validate(null));
            Assert.True(user.CanAdd);
        }

        [Theory]
        [InlineData(typeof(FeatureTypeDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(FeatureTypeDTO), "FeatureTypeGroupId", 0, "Code should be in group range")]
        [InlineData(typeof(FeatureTypeGroupDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(FeatureTypeGroupDTO), "FeatureTypeCategoryId", 0, "Category is required")]
        [InlineData(typeof(FeatureTypeGroupPlainDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(FeatureTypeGroupPlainDTO), "MaxCode", 0, "Max code must be greater then min code")]
        [InlineData(typeof(FeatureTypeGroupPlainDTO), "FeatureTypeCategoryId", 0, "Category is required")]
        [InlineData(typeof(FeatureTypeCategoryDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(FeatureTypeCategoryPlainDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(ValidationDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(ValidationDTO), "ToolName", " ", "Tool name is required")]
        [InlineData(typeof(ValidationGroupDTO), "Name", " ", "Name is required")]
        [InlineData(typeof(LayerFeatureClassDTO), "Name", " ", "Name is required")]
        public void EachModelReportsItsRequiredFields(Type modelType, string propertyName, object invalidValue, string message)
        {
            // A fresh instance fails on its default values, and the indexer, ValidateProperty with
            // the row's value and CanAdd must all agree. A whitespace string counts as missing,
            // and 0 counts as an unset id or code.
            var model = (IDataErrorInfo)Activator.CreateInstance(modelType);

            Assert.Equal(message, model[propertyName]);
            Assert.Equal(message, ((IValidatableModel)model).ValidateProperty(propertyName, invalidValue));
            Assert.False(((IValidatableModel)model).CanAdd);
        }

        [Fact]
        public void FeatureTypeCodeMustBePositiveAndInTheGroupRange()
        {
            var featureType = new FeatureTypeDTO { FeatureTypeGroupMinCode = 100, FeatureTypeGroupMaxCode = 199 };

            // A code of 0 fails on its own with no range in the message. A positive code outside
            // 100..199 fails with the range appended, and both bounds pass, so the range is
            // inclusive.
            Assert.Equal("Unique code <= 4-digits", featureType.ValidateProperty("Code", 0));
            Assert.Equal("Unique code <= 4-digits: 100..199", featureType.ValidateProperty("Code", 250));
            Assert.Equal("Unique code <= 4-digits: 100..199", featureType.ValidateProperty("Code", 99));
            Assert.Null(featureType.ValidateProperty("Code", 100));
            Assert.Null(featureType.ValidateProperty("Code", 199));
            // A group id of 4 passes, whereas 0 fails in the theory above.
            Assert.Null(featureType.ValidateProperty("FeatureTypeGroupId", 4));
        }

        [Fact]
        public void FeatureTypeGroupNeedsARangeACategoryAndNoLiveFeatureTypesToDelete()
        {
            var group = new FeatureTypeGroupDTO { Id = 1, Name = "Roads", MinCode = 10, MaxCode = 10, FeatureTypeCategoryId = 2 };
            // Max 10 equal to min 10 fails, so max must be strictly greater, and an invalid field
            // also blocks CanUpdate.
            Assert.Equal("Max code must be greater then min code", group.ValidateProperty("MaxCode"));
            Assert.False(group.CanUpdate);

            group.MaxCode = 11;
            Assert.Null(group.ValidateProperty("MaxCode"));
            Assert.True(group.CanDelete);

            // Deleted feature types do not block deletion, but one live feature type does.
            group.FeatureTypes.Add(new FeatureTypeDTO { IsDeleted = true });
            Assert.True(group.CanDelete);
            group.FeatureTypes.Add(new FeatureTypeDTO());
            Assert.False(group.CanDelete);

            group.FeatureTypeCategoryId = 0;
            Assert.Equal("Category is required", group.ValidateProperty("FeatureTypeCategoryId"));
            Assert.False(group.CanUpdate);

            // The plain variant has no collection and uses FeatureTypesCount instead, where a
            // count of 1 already blocks deletion.
            var plain = new FeatureTypeGroupPlainDTO { Id = 1, Name = "Roads", MinCode = 10, MaxCode = 11, FeatureTypeCategoryId = 2 };
            Assert.True(plain.CanDelete);
            plain.FeatureTypesCount = 1;
            Assert.False(plain.CanDelete);
        }

        [Fact]
        public void CategoriesWithLiveGroupsCannotBeDeleted()
        {
            var category = new FeatureTypeCategoryDTO { Id = 1, Name = "Transport" };
            // As with groups, only live child groups block deletion, and the plain variant uses
            // FeatureTypeGroupsCount instead.
            category.FeatureTypeGroups.Add(new FeatureTypeGroupDTO { IsDeleted = true });
            Assert.True(category.CanDelete);
            category.FeatureTypeGroups.Add(new FeatureTypeGroupDTO());
            Assert.False(category.CanDelete);

            var plain = new FeatureTypeCategoryPlainDTO { Id = 1, Name = "Transport" };
            Assert.True(plain.CanDelete);
            plain.FeatureTypeGroupsCount = 2;
            Assert.False(plain.CanDelete);
        }

        [Fact]
        public void OrganizationsWithUsersAndGroupsWithValidationsCannotBeDeleted()
        {
            var organization = new OrganizationDTO { Id = 1, Name = "Geo" };
            // Users of a child organisation do not block deleting the parent; only the
            // organisation's own users do.
            organization.Childs.Add(new OrganizationDTO { Users = new ObservableCollection<AppUserDTO> { new AppUserDTO() } });
            Assert.True(organization.CanDelete);
            organization.Users.Add(new AppUserDTO());
            Assert.False(organization.CanDelete);

            var group = new ValidationGroupDTO { Id = 1, Name = "Topology" };
            Assert.True(group.CanDelete);
            // One validation in the group is enough to block its deletion.
            group.Validations.Add(new ValidationDTO());
            Assert.False(group.CanDelete);
        }

        [Fact]
        public void DeletedRecordsCannotBeDeletedAgain()
        {
            // An existing id allows deletion until the record is marked deleted.
            var documentType = new DocDocumentTypeDTO { Id = 4 };
            Assert.True(documentType.CanDelete);
            documentType.IsDeleted = true;
            Assert.False(documentType.CanDelete);

            var attachment = new DocAttachmentDTO { Id = 4 };
            Assert.True(attachment.CanDelete);
            attachment.IsDeleted = true;
            Assert.False(attachment.CanDelete);
        }

        /// <summary>
        /// Extensions are matched whole and without regard to case, so dwgx fails and Csv passes.
        /// Names with no extension, blank names and deleted attachments are not importable.
        /// </summary>
        [Theory]
        [InlineData("roads.shp", false, true)]
        [InlineData("table.Csv", false, true)]
        [InlineData("plan.dwgx", false, false)]
        [InlineData("README", false, false)]
        [InlineData(" ", false, false)]
        [InlineData("plan.dwg", true, false)]
        public void ImportableSourceTakesKnownExtensionsOfLiveNamedFiles(string fileName, bool isDeleted, bool expected)
        {
            var attachment = new DocAttachmentDTO { FileName = fileName, IsDeleted = isDeleted };

            Assert.Equal(expected, attachment.IsImportableSource);
        }

        [Fact]
        public void MapServiceTakesDefaultLayersDropsUnknownIdsAndClears()
        {
            // With no stored ids, the layers visible by default are chosen and written back as
            // 1,3.
            var service = new DsMapServiceDTO();
            service.AgsMapServiceDesc = Description();
            Assert.Equal("1,3", service.VisibleLayersIds);
            Assert.Equal(new long[] { 1, 3 }, service.VisibleLayers.Cast<ServiceLayerDTO>().Select(x => x.Id));

            // Id 9 is not in the description and is dropped, leaving only layer 2.
            var stored = new DsMapServiceDTO { VisibleLayersIds = "9,2" };
            stored.AgsMapServiceDesc = Description();
            Assert.Equal(new long[] { 2 }, stored.VisibleLayers.Cast<ServiceLayerDTO>().Select(x => x.Id));

            // An empty selection stores null for both ids and names, not an empty string.
            stored.VisibleLayers = new List<object>();
            Assert.Null(stored.VisibleLayersIds);
            Assert.Null(stored.VisibleLayersNames);
        }

        [Fact]
        public void ParameterValueFallsBackToTheDefault()
        {
            var message = new EventMessageDTO();
            message.Parameters.Add(new EventParameterDTO { Name = "Count", Value = "abc" });
            message.Parameters.Add(new EventParameterDTO { Name = "Blank", Value = " " });
            message.Parameters.Add(new EventParameterDTO { Name = "Size", Value = "12" });

            // Lookup ignores case, and an unconvertible value, a blank value or a missing name all
            // give the default, as abc read as int and a single space read as string show.
            Assert.Equal(12, message.GetParamaterValue<int>("SIZE", 5));
            Assert.Equal(5, message.GetParamaterValue<int>("Count", 5));
            Assert.Equal("none", message.GetParamaterValue<string>("Blank", "none"));
            Assert.Equal(5, message.GetParamaterValue<int>("Missing", 5));
            // A null default for a value type gives that type's default, here 0 for int.
            Assert.Equal(0, message.GetParamaterValue<int>("Count", null));
            // The call works on a null message and returns the default, itself converted from the
            // string 5 to the int 5.
            Assert.Equal(5, ((EventMessageDTO)null).GetParamaterValue<int>("Size", "5"));
        }

        [Fact]
        public void SubjectAsEnumRejectsUnknownNames()
        {
            // A blank subject reads as Undefined and an unknown name throws ArgumentException. The
            // match is case-sensitive, so undefined also throws.
            Assert.Equal(TedEventSubjectEnum.Undefined, new EventMessageDTO { SubjectName = " " }.SubjectAsEnum);
            Assert.Throws<ArgumentException>(() => new EventMessageDTO { SubjectName = "NoSuchSubject" }.SubjectAsEnum);
            Assert.Throws<ArgumentException>(() => new EventMessagePlainDTO { SubjectName = "undefined" }.SubjectAsEnum);
            // With no ChangesetId parameter, the property is null.
            Assert.Null(new EventMessageDTO().ParameterChangesetId);
        }

        [Fact]
        public void ProcessClearsBlankInfoGoesStaleAndTrimsLongLogs()
        {
            var process = new ProcessDTO { MachineProcessInfo = "{\"Id\":7}", ProcessRegistrationIsEnabled = true };
            // A blank info string clears the parsed object instead of keeping the earlier one.
            process.MachineProcessInfo = " ";
            Assert.Null(process.ParsedMachineProcessInfo);

            // An edit 12 minutes ago counts as stale: the process is not alive and not operational
            // despite registration being enabled. An edit 1 minute ago makes it alive again.
            process.Created = DateTime.Now.AddMinutes(-30);
            process.Edited = DateTime.Now.AddMinutes(-12);
            Assert.False(process.IsAlive);
            Assert.False(process.IsOperational);
            process.Edited = DateTime.Now.AddMinutes(-1);
            Assert.True(process.IsAlive);

            // 1200 characters are cut to the last 500 with three dots in front, 503 in all, while
            // exactly 500 are kept as they are.
            var content = new string('a', 700) + new string('b', 500);
            Assert.Equal("..." + new string('b', 500), new ProcessLogDTO { Content = content }.ContentLast500);
            var exact = new string('c', 500);
            Assert.Equal(exact, new ProcessLogDTO { Content = exact }.ContentLast500);
        }

        [Fact]
        public void LayerFlagsStayExclusive()
        {
            var layer = new LayerFeatureTypeGroupDTO { IsEditable = true, IsEditArea = true };
            Assert.True(layer.IsEditable);

            // Setting basemap clears both edit flags.
            layer.IsBasemap = true;
            Assert.False(layer.IsEditArea);
            Assert.False(layer.IsEditable);

            // Setting aerial clears basemap.
            layer.IsAerial = true;
            Assert.False(layer.IsBasemap);

            // Setting the edit flags clears aerial, and IsEditArea does not clear IsEditable.
            layer.IsEditable = true;
            layer.IsEditArea = true;
            Assert.False(layer.IsAerial);
            Assert.True(layer.IsEditable);
        }

        [Fact]
        public void RunCountsSplitErrorsFromWarningsAndNeedPointsForTheMap()
        {
            var run = new ValidationRunDTO { IsVisibleInMap = true };
            run.Results.Add(new ValidationResultDTO { IsWarning = true });
            run.Results.Add(new ValidationResultDTO());
            run.Results.Add(new ValidationResultDTO());

            // One warning and two plain results give 3 in total, 2 errors and 1 warning, so a
            // result without IsWarning counts as an error.
            Assert.Equal(3, run.ResultsCount);
            Assert.Equal(2, run.ErrorCount);
            Assert.Equal(1, run.WarnCount);
            // No result has a detail point yet, so the run cannot be shown in the map and
            // IsVisibleInMap reads false although it was set true.
            Assert.False(run.CanBeVisibleInMap);
            Assert.False(run.IsVisibleInMap);

            // Once one result has a detail with X and Y, IsVisibleInMap reads true without being
            // set again.
            run.Results[1].Details.Add(new ValidationResultDetailDTO { X = 1, Y = 2 });
            Assert.True(run.IsVisibleInMap);
        }
    }
}
