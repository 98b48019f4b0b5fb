namespace Welnevel.Ted.Common.Enums
{
    /// <summary>
    /// Definuje jmena konfiguracnich parametru pro Ted procesy.
    /// Jednotlive parametry jsou pouzity v kodu nebo v XML souborech pro nastaveni a validaci parametru pro jednotlive procesy.
    /// Pri zmene jmena parametru se musi upravit i validacni XML soubor pro dany proces.
    /// </summary>
    public static class TedProcessParams
    {
        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta jmeno feature code, plati pro validaci, pro editor.
        /// </summary>
        public const string FeatureTypeCodeFieldName = "FeatureTypeCodeFieldName";

        /// <summary>
        /// Sloupec v entitni tabulce tepaosusrs.CEP se jmenem uzivatele, ktery vytvoril dany objekt v SDE. 
        /// Pouziva se v exportu OPEN, je to vhodne nastavit pro vsechny objekty Ted ale nebyva to nutne. 
        /// Hodnota v editoru se bere z Environment.UserName. Pouziva se v exportu OPEN.
        /// </summary>
        public const string CreatorFieldName = "CreatorFieldName";

        /// <summary>
        /// Sloupec v entitni tabulce kdy byla prasena
        /// </summary>
        public const string CreatedFieldName = "CreatedFieldName";
        
        /// <summary>
        /// Obdoba CreatorFieldName , ale pri editaci, pouziva se v exportu OPEN.
        /// </summary>
        public const string EditorFieldName = "EditorFieldName";

        /// <summary>
        /// Obdoba CreatorFieldName , ale pri editaci
        /// </summary>
        public const string EditedFieldName = "EditedFieldName";

        /// <summary>
        /// Obdoba CreatorFieldName , ale pri odstraneni, pouziva se v exportu OPEN
        /// </summary>
        public const string DeletorFieldName = "DeletorFieldName";

        /// <summary>
        /// Obdoba CreatorFieldName , ale pri  odstraneni
        /// </summary>
        public const string DeletedFieldName = "DeletedFieldName";

        /// <summary>
        /// Name of the setting for the column that marks whether a feature may be edited. As with
        /// the other setting names, renaming it also requires changing the validation XML that
        /// refers to it.
        /// </summary>
        public const string EditableFieldName = "EditableFieldName";

        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta GUID feature, plati pro DgnToSde, pro editor, pro export Open
        /// </summary>
        public const string GuidFieldName = "GuidFieldName" ;

        /// <summary>
        /// Sloupec ve textpoint tabuce, ktery ukladta text feature,  plati pro DgnToSde, pro editor
        /// </summary>
        public const string TextPointTextFieldName = "TextPoint.TextFieldName";

        /// <summary>
        /// Sloupec ve textpoint tabuce, ktery ukladta natoceni usecky, plati pro DgnToSde, pro editor
        /// </summary>
        public const string TextPointAngleFieldName = "TextPoint.AngleFieldName";

        /// <summary>
        /// Sloupec ve textpoint tabuce, ktery ukladta zarovnani textu, plati pro DgnToSde, pro editor
        /// </summary>
        public const string TextPointJustificationFieldName = "TextPoint.JustificationFieldName";

        /// <summary>
        /// Sloupec ve textpoint tabuce, ktery ukladta velikost textu, plati pro DgnToSde, pro editor
        /// </summary>
        public const string TextPointSizeFieldName = "TextPoint.SizeFieldName";

        /// <summary>
        /// Detailni body, kody - lze zadat vice nez jeden, oddelene |. Pouziti - kontrola existence FT lokality ke zjistovacim bodum.
        /// </summary>
        public const string DetailPointFeatureTypeCodes = "DetailPoint.FeatureTypeCodes";

        /// <summary>
        /// Detailni body, atribut cislo bodu
        /// </summary>
        public const string DetailPointNumberFieldName = "DetailPoint.NumberFieldName";

        /// <summary>
        /// Detailni body, atribut popisy
        /// </summary>
        public const string DetailPointDescriptionFieldName = "DetailPoint.DescriptionFieldName";

        /// <summary>
        /// Detailni body, atribut trida presnosti
        /// </summary>
        public const string DetailPointPrecisionClassFieldName = "DetailPoint.PrecisionClassFieldName";

        /// <summary>
        /// Soubor pro editaci detailnich bodu.
        /// </summary>
        public const string DetailPointEditStyleFile = "DetailPoint.EditStyleFile";

        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta jmeno uzivatele ktery ma objekt zamceny
        /// </summary>
        public const string LockFieldName = "LockFieldName";

        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta text objektu, texty se ukladaji v tabulce textpoint, pro opakovany vypocet popisku, OTE aplikace, plati pro DieGpTask a DieDbPublish
        /// </summary>
        public const string TextFieldName = "TextFieldName";

        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta hodnotu natoceni textu objektu, texty se ukladaji v tabulce textpoint, pro opakovany vypocet popisku, OTE aplikace, plati pro DieGpTask a DieDbPublish
        /// </summary>
        public const string AngleFieldName = "AngleFieldName";

        /// <summary>
        /// Sloupec ve featureclass, ktery ukladta hodnotu zarovnani textu objektu, texty se ukladaji v tabulce textpoint, pro opakovany vypocet popisku, OTE aplikace, plati pro DieGpTask a DieDbPublish
        /// </summary>
        public const string JustificationFieldName = "JustificationFieldName";

        /// <summary>
        /// Pracovni sdeconnection.
        /// </summary>
        public const string WorkSdeConnection = "WorkSdeConnection";

        /// <summary>
        /// Stabilni sdeconnection.
        /// </summary>
        public const string StableSdeConnection = "StableSdeConnection";

        /// <summary>
        /// Nastroje sdeconnection.
        /// </summary>
        public const string ToolSdeConnection = "ToolSdeConnection";

        /// <summary>
        /// Pracovni korenovy adresar v databazi.
        /// </summary>
        /// <remarks>
        /// Pozor databazovy model musi obsahovat tabulku FOLDERS_USERS, ktera mapuje fyzicke a logicke jmena workspace. Viz. Exporty OPEN
        /// </remarks>
        public const string WorkRootDir = "WorkRootDir";

        /// <summary>
        /// Pracovni korenovy adresar ve filesystemu. 
        /// </summary>
        /// <remarks>
        /// Pokud je jiny nez WorkRootDir tak config editoru obsahuje mapovani k astve WorkRootDir, viz CPaggE.cpae
        /// </remarks>
        public const string WorkRootDirPhysical = "WorkRootDirPhysical";

        /// <summary>
        /// Adresar kde jsou ulozovany vystupy taskOkolne od TEd.
        /// </summary>
        public const string TaskOutRootDir = "TaskOutRootDir";

        /// <summary>
        /// Jmeno editacni oblasti ve workspace.
        /// </summary>
        public const string EditAreaFeatureClassName = "EditAreaFeatureClassName";

        /// <summary>
        /// Pripustne pripony vstupnich souradnicovych souboru.
        /// </summary>
        public const string CoordsFileExtensions = "CoordsFileExtensions";

        /// <summary>
        /// Default list for CoordsFileExtensions, with extensions separated by "|". Each entry
        /// includes the leading dot, so a plain suffix match against a file name works without
        /// stripping anything.
        /// </summary>
        public const string CoordsFileExtensionsValues = ".csv|.xls|.txt";

        /// <summary>
        /// Pripustne pripony vstupnich CAD souboru.
        /// </summary>
        public const string CadFileExtensions = "CadFileExtensions";

        /// <summary>
        /// Default list for CadFileExtensions, written in the same "|" separated, dot-prefixed form
        /// as the coordinate extensions.
        /// </summary>
        public const string CadFileExtensionsValues = ".dgn|.dwg|.dxf";

        /// <summary>
        /// Pripustne pripony vstupnich Shapefile souboru.
        /// </summary>
        public const string ShapefileFileExtensions = "ShpFileExtensions";

        /// <summary>
        /// Default for ShapefileFileExtensions. It holds a single extension, so splitting it on "|"
        /// yields one entry.
        /// </summary>
        public const string ShapefileFileExtensionsValues = ".shp";

        /// <summary>
        /// Name of the setting for the toolbox that holds the tools. Its three known values follow
        /// as the Toolbox*Value constants.
        /// </summary>
        public const string Toolbox = "Toolbox";

        /// <summary>
        /// Toolbox value for the source import tools. The setting names are dotted identifiers, but
        /// these values are upper-case names with underscores, so the two kinds of string must not
        /// be confused.
        /// </summary>
        public const string ToolboxImportSourceValue = "DIE_IMPORT_SOURCE";

        /// <summary>
        /// Toolbox value for the draft-making tools.
        /// </summary>
        public const string ToolboxMakeDraftValue = "DIE_MAKE_DRAFT";

        /// <summary>
        /// Toolbox value for the validation tools.
        /// </summary>
        public const string ToolboxValidationValue = "DIE_VALIDATION";

        
        /// <summary>
        /// Nastroje pro ValidateTask
        /// </summary>
        public const string Tool = "Tool";

        /// <summary>
        /// Nastroj pro import vstupni dat.
        /// </summary>
        public const string ToolImportSource = "Tool.ImportSource";

        /// <summary>
        /// Default tool name for Tool.ImportSource. Each "Tool.X" setting name is paired with an
        /// "XValue" default, and the value need not match the key suffix, as this one shows.
        /// </summary>
        public const string ToolImportSourceValue = "ImportSourceDgnV8";

        /// <summary>
        /// Nastroj pro mazani zdrojovych dat.
        /// </summary>
        public const string ToolDeleteSource = "Tool.DeleteSource";

        /// <summary>
        /// Default tool name for Tool.DeleteSource.
        /// </summary>
        public const string ToolDeleteSourceValue = "DeleteSource";

        /// <summary>
        /// Nastroj pro import Shapefile dat.
        /// </summary>
        public const string ToolImportShapefile = "Tool.ImportShapefile";

        /// <summary>
        /// Default tool name for Tool.ImportShapefile. The tool name differs from the key suffix.
        /// </summary>
        public const string ToolImportShapefileValue = "ImportSourceSHPTEPAOS";

        /// <summary>
        /// Nastroj pro import dat - ve tvaru souradnic do xls.
        /// </summary>
        public const string ToolImportCoordsXls = "Tool.ImportCoordsXls";

        /// <summary>
        /// Default tool name for Tool.ImportCoordsXls.
        /// </summary>
        public const string ToolImportCoordsXlsValue = "ImportCoordsXls";

        /// <summary>
        /// Nastroj, ktery zpracovava souradnice i z TXT souboru.
        /// </summary>
        public const string ToolImportCoordsTxt = "Tool.ImportCoordsTxt";

        /// <summary>
        /// Default tool name for Tool.ImportCoordsTxt.
        /// </summary>
        public const string ToolImportCoordsTxtValue = "ImportCoordsTxt";

        /// <summary>
        /// Nastroj pro import dat - ve tvaru souradnic do csv.
        /// </summary>
        public const string ToolImportCoordsCsv = "Tool.ImportCoordsCsv";

        /// <summary>
        /// Default tool name for Tool.ImportCoordsCsv.
        /// </summary>
        public const string ToolImportCoordsCsvValue = "ImportCoordsCsv";

        /// <summary>
        /// Nastroj pro mazani dat - souradnic.
        /// </summary>
        public const string ToolDeleteCoords = "Tool.DeleteCoords";

        /// <summary>
        /// Default tool name for Tool.DeleteCoords.
        /// </summary>
        public const string ToolDeleteCoordsValue = "DeleteCoords";

        /// <summary>
        /// Nastroj pro prerovnani - tvorby draftu.
        /// </summary>
        public const string ToolMakeDraft = "Tool.MakeDraft";

        /// <summary>
        /// Default tool name for Tool.MakeDraft.
        /// </summary>
        public const string ToolMakeDraftValue = "MakeDraft";

        /// <summary>
        /// Nastroj pro mazani draft dat.
        /// </summary>
        public const string ToolDeleteDraft = "Tool.DeleteDraft";

        /// <summary>
        /// Default tool name for Tool.DeleteDraft.
        /// </summary>
        public const string ToolDeleteDraftValue = "DeleteDraft";

        /// <summary>
        /// Name of the setting for the tool that creates an edit area. Its default follows in
        /// ToolCreateEditAreaValue.
        /// </summary>
        public const string ToolCreateEditArea = "Tool.CreateEditArea";

        /// <summary>
        /// Default tool name for Tool.CreateEditArea.
        /// </summary>
        public const string ToolCreateEditAreaValue = "CreateEditArea";

        /// <summary>
        /// Name of the setting for the tool that converts DGN files to PDF.
        /// </summary>
        public const string ToolDgnToPdf = "Tool.DgnToPdf";

        /// <summary>
        /// Default tool name for Tool.DgnToPdf. It is not derived from the key name.
        /// </summary>
        public const string ToolDgnToPdfValue = "DgnV82Pdf";

        /// <summary>
        /// Url feature service, ktera nabizi replikaci do gdb, pro jobsaver, pouziva se pri publishi
        /// </summary>
        public const string SyncEnabledFeatureServiceUrl = "SyncEnabledFeatureServiceUrl";

        /// <summary>
        /// Soubor se stylem pro feature typy OTE aplikace, pouziva se k navratu ke staremu stylu po editaci
        /// </summary>
        public const string FeatureTypeStyleFile = "FeatureTypeStyleFile";

        /// <summary>
        /// Velikost dat, po ktere se budou prenaset data v replikaci
        /// </summary>
        public const string ReplicationBatchSize = "ReplicationBatchSize";

        /// <summary>
        /// Vychozi extent mapy
        /// </summary>
        public const string MapDefaultExtent = "MapDefaultExtent";

        /// <summary>
        /// Sloupec v edit area featureclass, ktery ukladta changesetId featury, plati pro mapu
        /// </summary>
        public const string MapEditAreaLayerChangesetIdFieldName = "MapEditAreaLayerChangesetIdFieldName";

        /// <summary>
        /// Sloupec v edit area featureclass, ktery ukladta changesetState featury, plati pro mapu
        /// </summary>
        public const string MapEditAreaLayerChangesetStateFieldName = "MapEditAreaLayerChangesetStateFieldName";

        /// <summary>
        /// Pocet hodin pro zpetnou notifikaci v pripade chyby
        /// </summary>
        public const string ErrorNotificationHistoryHours = "ErrorNotificationHistoryHours";


        /// <summary>
        /// bazova adresa Weltatro doc aplikace
        /// </summary>
        public const string DocWeltatroAppBaseUrl = "DocWeltatroAppBaseUrl";

        /// <summary>
        /// uzivatel pro autentizaci na Weltatro 
        /// </summary>
        public const string DocWeltatroAppUserName = "DocWeltatroAppUserName";

        /// <summary>
        /// heslo pro autentizaci na Weltatro 
        /// </summary>
        public const string DocWeltatroAppUserPassword = "DocWeltatroAppUserPassword";

        /// <summary>
        /// datum posledni synchronizace s Weltatro
        /// </summary>
        public const string DocWeltatroAppLastSyncDate = "DocWeltatroAppLastSyncDate";

        /// <summary>
        /// Name of the setting for the code page used when reading zip files from the Weltatro
        /// document application. It applies to the names of the zip entries.
        /// </summary>
        public const string DocWeltatroAppZipFileCodePage = "DocWeltatroAppZipFileCodePage";



        
        /// <summary>
        /// baseurl pro Torrotor doc aplikace
        /// </summary>
        public const string DocTorrotorAppBaseUrl = "DocTorrotorAppBaseUrl";

        /// <summary>
        /// uzivatel pro autentizaci na Torrotor
        /// </summary>
        public const string DocTorrotorAppUserName = "DocTorrotorAppUserName";

        /// <summary>
        /// heslo pro autentizaci na Torrotor
        /// </summary>
        public const string DocTorrotorAppUserPassword = "DocTorrotorAppUserPassword";

        /// <summary>
        /// datum posledni synchronizace s Torrotor
        /// </summary>
        public const string DocTorrotorAppLastSyncDate = "DocTorrotorAppLastSyncDate";

        /// <summary>
        /// Name of the setting for the code page used for zip files from the Torrotor application.
        /// It is kept separate from the Weltatro setting, so each source can use a different
        /// encoding.
        /// </summary>
        public const string DocTorrotorAppZipFileCodePage = "DocTorrotorAppZipFileCodePage";



        /// <summary>
        /// baseurl Tepaos aplikace
        /// </summary>
        public const string TepaosAppBaseUrl = "TepaosAppBaseUrl";


        /// <summary>
        /// Minuty, o kterou se prodlouzi cekani na exporty
        /// </summary>
        public const string ReplicateRequestPostponeTime = "ReplicateRequestPostponeTime";
    }
}
