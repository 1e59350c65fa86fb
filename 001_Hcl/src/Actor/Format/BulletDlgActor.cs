/*
 * Converts between the engine's paragraph heading parameters and the bullet/numbering dialog set.
 * ToDlgSet reads LISTINGPARA_TYPE to decide between numbering and bullet, turns the engine's
 * numbering type or bullet code into a 1-based dialog index with the two lookup tables, and
 * records the kind in PS_CHANGE_APPLY_VALUE. ToEngineSet reads that kind back and sends the set to
 * Number_ToEngineSet or Bullet_ToEngineSet, which turn the selected index back into an engine
 * code. A zero index or an unknown kind sets LISTINGPARA_TYPE to 0 instead.
 */
using HncBaseLib;
using HncCoreModule;
using HncParameterSetModule;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using Hnc.Office.Dlg.Doc;
using HncActionModule;
using HncOfficeModule;

namespace Hcl.Actor.Format
{
    class BulletDlgActor : HclDlgActor
    {
        /// <summary>
        /// The dialog set id is fixed at 0, and the engine set id is this actor's SetId.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            IParameterSetConverter convert = new BulletDlgParameterSetConverter(0, SetId);
            return convert;
        }

        /// <summary>
        /// Holds the two set ids and the lookup tables. It creates a new set for each call and does
        /// not change the set passed in.
        /// </summary>
        public class BulletDlgParameterSetConverter : IParameterSetConverter
        {
            private int dlgSetId = 0;
            private int engineSetId = 0;

            public BulletDlgParameterSetConverter(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSet(dlgSetId);
                int nBulletShapeCode = 65535;  // 불릿 모양 코드가 없을 때의 값.

                // An unrecognised LISTINGPARA_TYPE becomes None. In that case neither branch below
                // runs, and nBulletShapeCode keeps its marker value 65535.
                int nNumberingParaType = GetConvertHeadingType(engineSet.GetUInt(PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE));
                if (nNumberingParaType == (int)HeadingParagraphType.Numbering)
                {
                    int nNumberingIndex = 0;

                    // If the numbering format item is absent, the dialog gets no numbering index
                    // and the shape code stays at 65535.
                    if (engineSet.ItemExist((int)PNUMBERING_OPTIONS.NUMBERING_FORMAT))
                    {
                        HncParameterSetModule.HncParameterSet numberingFormatSet = engineSet.GetItemSet((int)PNUMBERING_OPTIONS.NUMBERING_FORMAT);
                        nBulletShapeCode = numberingFormatSet.GetUInt((int)PNUMBERINGTYPE.NUMBERING_TYPE);
                        // Example: engine type 8 is at table position 3, so the dialog index is 4.
                        // A type not in the table gives -1 + 1 = 0, which means no selection.
                        nNumberingIndex = GetNumberingFormatsIndex(nBulletShapeCode) + 1; // 대화상자의 index는 1부터 시작.
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_HEAD_NUMBER, 7, nNumberingIndex);
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET, 7, 0);  //PS_BULLET 값 Clear.
                    }
                                                            
                }
                else if (nNumberingParaType == (int)HeadingParagraphType.Bullet)
                {
                    int nBulletIndex = 0;
                    if (engineSet.ItemExist((int)HncActionModule.HnxActionPropParam.ITEM_BULLET_TYPE))
                    {
                        HncParameterSetModule.HncParameterSet bulletFormatSet = engineSet.GetItemSet((int)HncActionModule.HnxActionPropParam.ITEM_BULLET_TYPE);
                        nBulletShapeCode = bulletFormatSet.GetUInt((int)PPARABULLET.BULLET_NO);
                        // GetBulletIndex is already 1-based. Example: 61550 gives 3. A code not in
                        // the table gives 18, and that code is also kept in PS_BULLET_SHAPE_CODE.
                        nBulletIndex = GetBulletIndex(nBulletShapeCode);
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_HEAD_NUMBER, 7, 0);  //PS_HEAD_NUMBER 값 Clear.
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET, 7, nBulletIndex);
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET_SHAPE_CODE, 7, nBulletShapeCode);
                    }
                }

                // Both branches below set this to false, so PS_REMOVE_VALUE is written as 0 every
                // time.
                bool bValueRemoval = true;
                // 65535 means no shape code was found. PS_BULLET_OPERATE then becomes Remove when
                // the engine set has no item 16435, and DoNothing when it does.
                if (nBulletShapeCode == 65535)
                {
                    if (false == engineSet.ItemExist(16435))
                    {
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET_OPERATE, 7, (int)MeaningForMissingValue.Remove);
                    }
                    else
                    {
                        dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET_OPERATE, 7, (int)MeaningForMissingValue.DoNothing);
                    }
                    bValueRemoval = false;
                }
                else
                {
                    // A shape code was found, so the operate value is 0.
                    dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET_OPERATE, 7, 0);
                    bValueRemoval = false;
                }
                dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_REMOVE_VALUE, 6, bValueRemoval == true ? 1 : 0);
                // This kind controls which branch ToEngineSet takes when the dialog set comes
                // back.
                dlgSet.SetUInt((int)HncActionModule.BulletDlgPset.PS_CHANGE_APPLY_VALUE, 7, nNumberingParaType);

                return dlgSet;
            }

            /// <summary>
            /// Creates a new engine set and fills it according to the kind stored in
            /// PS_CHANGE_APPLY_VALUE. Only numbering and bullet are converted; every other value is
            /// written as undefined.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);
                int nAppliedValue = dlgSet.GetUInt((int)HncActionModule.BulletDlgPset.PS_CHANGE_APPLY_VALUE);
                if ((int)HeadingParagraphType.Numbering == nAppliedValue)
                {
                    Number_ToEngineSet(dlgSet, engineSet);
                }
                else if ((int)HeadingParagraphType.Bullet == nAppliedValue)
                {
                    Bullet_ToEngineSet(dlgSet, engineSet); 
                }
                else
                {
                    engineSet.SetUInt((int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE, (int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE_TYPE, 0);   // 적용하지 않으니까, UNDEFINED로 세팅.
                }

                return engineSet;
            }

            /// <summary>
            /// Index 0 means no numbering was chosen: only LISTINGPARA_TYPE 0 is written. Otherwise
            /// the type is set to SHAPE_NUMBERING and a 1282 set is prepared under item 16435.
            /// </summary>
            private void Number_ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                int selNumber = dlgSet.GetUInt((int)HncActionModule.BulletDlgPset.PS_HEAD_NUMBER);

                if (selNumber == 0)
                {
                    engineSet.SetUInt((int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE, (int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE_TYPE, 0);   // 적용하지 않으니까, UNDEFINED로 세팅.
                    return;
                }

                engineSet.SetUInt((int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE, (int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE_TYPE, (int)SHAPETYPE.SHAPE_NUMBERING);       // Set Numbering type

                // If the dialog has no item 16435, a new empty 1282 set is placed under 16435
                // inside this one, so the check below passes. If it does have one, the dialog's
                // own set is used instead, and it is filled only when it contains an item 16435
                // itself.
                HncParameterSetModule.HncParameterSet numberingFormatSet = new HncParameterSetModule.HncParameterSet(1282);
                if (!dlgSet.ItemExist(16435))
                {
                    HncParameterSetModule.HncParameterSet numberingInfoSet = new HncParameterSetModule.HncParameterSet(1282);
                    numberingFormatSet.SetItemSet(16435, numberingInfoSet);
                }
                else
                {
                    numberingFormatSet = dlgSet.GetItemSet(16435);
                }

                if (numberingFormatSet.ItemExist(16435))
                {
                    // Operate value 2 sets items 28672 and 16498 to 1 and copies dialog item 3
                    // into 16497. Any other value sets 28672 to 0 and removes 16498 and 16497 if
                    // they are present.
                    if (dlgSet.GetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET_OPERATE) == 2)
                    {
                        numberingFormatSet.SetUInt(28672, 6, 1);
                        numberingFormatSet.SetUInt(16498, 6, 1);
                        numberingFormatSet.SetUInt(16497, 7, dlgSet.GetUInt(3));
                    }
                    else
                    {
                        numberingFormatSet.SetUInt(28672, 6, 0);
                        if (numberingFormatSet.ItemExist(16498))
                            numberingFormatSet.RemoveItem(16498);
                        if (numberingFormatSet.ItemExist(16497))
                            numberingFormatSet.RemoveItem(16497);
                    }

                    // Example: index 4 gives NumberingFormats[3] = 8. An index above 17 removes
                    // NUMBERING_TYPE instead of setting it.
                    if (selNumber > 0 && selNumber <= NumberingFormats.Length)
                        numberingFormatSet.SetUInt((int)PNUMBERINGTYPE.NUMBERING_TYPE, 6, NumberingFormats[selNumber - 1]);
                    else if (numberingFormatSet.ItemExist((int)PNUMBERINGTYPE.NUMBERING_TYPE))
                        numberingFormatSet.RemoveItem((int)PNUMBERINGTYPE.NUMBERING_TYPE);

                    // The engine set receives this set only inside the ItemExist check above. If
                    // that check fails, the engine set carries just the numbering type.
                    engineSet.SetItemSet(16435, numberingFormatSet);
                }
            }

            /// <summary>
            /// Index 0 writes only LISTINGPARA_TYPE 0. Indices 1 to 17 map through BulletShapes;
            /// for example, 3 gives 61550. A higher index, which is what GetBulletIndex returns for
            /// unknown codes, takes the code from dialog item 8. If item 8 is absent, BULLET_NO is
            /// not written at all.
            /// </summary>
            private void Bullet_ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet, HncParameterSetModule.HncParameterSet engineSet)
            {
                int selBullet = dlgSet.GetUInt((int)HncActionModule.BulletDlgPset.PS_BULLET);

                if (selBullet == 0)
                {
                    engineSet.SetUInt((int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE, (int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE_TYPE, 0);   // 적용하지 않으니까, UNDEFINED로 세팅.
                    return;
                }

                engineSet.SetUInt((int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE, (int)PTEXT_INOUT_OPTIONS.LISTINGPARA_TYPE_TYPE, (int)SHAPETYPE.SHAPE_BULLET);

                if (selBullet > BulletShapes.Length)
                {
                    if (dlgSet.ItemExist(8))
                    {
                        int nCode = dlgSet.GetUInt(8);
                        engineSet.SetUInt((int)PPARABULLET.BULLET_NO, 7, nCode);
                        return;
                    }
                }
                else
                {
                    engineSet.SetUInt((int)PPARABULLET.BULLET_NO, 7, BulletShapes[selBullet - 1]);
                }
            }

            /// <summary>
            /// Maps SHAPETYPE to HeadingParagraphType. SHAPE_UNDEFINED and any unlisted value both
            /// become None.
            /// </summary>
            private int GetConvertHeadingType(int itemId)
            {
                int nRet = (int)HeadingParagraphType.None;
                switch (itemId)
                {
                    case (int)SHAPETYPE.SHAPE_UNDEFINED:
                        nRet = (int)HeadingParagraphType.None;
                        break;
                    case (int)SHAPETYPE.SHAPE_NUMBERING:
                        nRet = (int)HeadingParagraphType.Numbering;
                        break;
                    case (int)SHAPETYPE.SHAPE_BULLET:
                        nRet = (int)HeadingParagraphType.Bullet;
                        break;
                    default:
                        nRet = (int)HeadingParagraphType.None;
                        break;
                }

                return nRet;
            }

            /// <summary>
            /// Engine numbering types, 17 powers of two from 1 to 65536. The value at position i
            /// corresponds to dialog index i + 1.
            /// </summary>
            static int[] NumberingFormats = new int[] { 
                1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536
            };  // Numbering Format

            /// <summary>
            /// Engine bullet codes, 17 entries. The value at position i corresponds to dialog index
            /// i + 1.
            /// </summary>
            static int[] BulletShapes = new int[] { 
                61548, 61599, 61550, 61607, 61557, 61559, 9654, 61601, 61551,
                9671, 9655, 61604, 61694, 61692, 61611, 61558, 61510
            }; // BulletShapes

            /// <summary>
            /// Linear search returning the 0-based position, or -1 when the id is not listed. The
            /// caller adds 1, so "not found" becomes 0.
            /// </summary>
            private int GetNumberingFormatsIndex(int numberingId)
            {
                for (int i = 0; i < NumberingFormats.Length; i++)
                {
                    if (NumberingFormats[i] == numberingId)
                        return i;
                }
                return -1;
            }

            /// <summary>
            /// Returns the 1-based position, or BulletShapes.Length + 1 (18) when the id is not
            /// listed. That value makes Bullet_ToEngineSet take the dialog item 8 path.
            /// </summary>
            private int GetBulletIndex(int bulletId)
            {
                for (int i = 0; i < BulletShapes.Length; i++)
                {
                    if (BulletShapes[i] == bulletId)
                        return i + 1;
                }

                return (BulletShapes.Length + 1);
            }                        
        }
    }
}
