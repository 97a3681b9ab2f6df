/*
 * Replaces only the short nothing-to-print message in DevExpress print previews and reports its
 * language as "Custom".
 */
using DevExpress.XtraPrinting.Localization;

namespace selvalin
{
    public class CustomPreviewLocalizer : PreviewLocalizer
    {
        public override string Language
        {
            get
            {
                return "Custom";
            }
        }


        public override string GetLocalizedString(PreviewStringId id)
        {
            switch (id)
            {
                case PreviewStringId.Msg_NothingToPrintShort:
                    return "미리보기 할 데이터가 없습니다.";
                
            }          
            // Every other string id falls through to the base localizer, so its default text stays
            // in use.
            return base.GetLocalizedString(id);
        }
    }
}
