// Stand-in for DevExpress.XtraSpellChecker.CheckSpellingResultType (the DevExpress packages are not
// served here): only the type of ChangesetStatDTO.StatRecType; no member of it is used.
namespace DevExpress.XtraSpellChecker
{
    public enum CheckSpellingResultType
    {
    }
}
