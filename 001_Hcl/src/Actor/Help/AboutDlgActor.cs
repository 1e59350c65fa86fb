/*
 * Fills the About dialog. The converter maps nine engine string items, including app path, version
 * parts, OS version, license path, serial number, legal notice and logo image, onto dialog string
 * slots one to nine. OnUpdateDlgSet then looks up the culture-specific logo path and writes it
 * into the dialog set when one is found.
 */
using Hnc.Controls;
using Hnc.Framework;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hcl.Dialog;
using HclAppModule;
using System.Linq;
using System.Windows;
using HclEngineWrapper;
using Hnc.SplashScreen;

namespace Hcl.Actor.Help
{
    /// <summary>
    /// 버전 정보
    /// </summary>
    class AboutDlgActor : HclDlgActor
    {
        /// <summary>
        /// 변환자 팩토리를 생성하여 반환한다. 대화상자가 만들어지고 대화상자를 통해 입력/변화시기 필요할 때, 코어에 의해 호출된다. 삭제 책임은 이 객체에 있다.
        /// </summary>
        /// <returns>파라메터셋변환자 팩토리</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Dialog set id is 0 and the engine side uses this actor's SetId. Each Add below pairs
            // one slot on each side.
            ParameterSetConverter convert = new ParameterSetConverter(0, this.SetId);
            // Each mapping is string to string in both directions. The order of the Add calls
            // matches StringParam1 through StringParam9.
            convert.Add((int)CellInfoParamID.StringParam1, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sAppPath, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam2, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sMajorVer, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam3, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sMinorVer, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam4, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sBuildVer, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam5, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sOSVersion, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam6, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sLicensePath, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam7, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sSerialNumber, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            convert.Add((int)CellInfoParamID.StringParam8, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sLegalNotice, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            // The engine's company logo item maps to StringParam9. OnUpdateDlgSet separately
            // writes a resolved logo path into item 0.
            convert.Add((int)CellInfoParamID.StringParam9, (int)HclDataType.PARAMITEM_TYPE_STRING, (int)ParamID.sCompanyLogoImage, (int)HclDataType.PARAMITEM_TYPE_STRING, false, ParameterSetConverter.ConvertDir.Both);
            
            // The caller takes the converter.
            return convert;
        }

        /// <summary>
        /// 대화상자 파라메터셋에 로고 이미지 경로를 갱신한다.
        /// </summary>
        /// <param name="dlgSet">갱신될 대화상자 파라메터셋</param>
        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            // The logo path is resolved from the app name, the UX xml name and its default, the
            // culture, whether that culture is right-to-left, and the exe directory.
            string logoUri = Hnc.SplashScreen.SplashScreen.GetImageUri(
                HclDlgApp.PathManager.AppName,
                HclDlgApp.PathManager.UxXmlName,
                Hnc.Controls.Manager.PathManager.DefaultUxXmlName,
                HclDlgApp.PathManager.CultureName,
                Hnc.Controls.Manager.PathManager.IsRtlCulture(HclDlgApp.PathManager.CultureName),
                Hnc.Controls.Manager.PathManager.ExeDir,
                "hcell_logo.png");
            // A null or empty result leaves the dialog set untouched, so whatever item 0 already
            // held stays.
            if (!string.IsNullOrEmpty(logoUri))
            {
                // Item id 0 is a raw number, not one of the named ids the converter uses.
                dlgSet.SetString(0, logoUri);
            }
        }

    }
}
