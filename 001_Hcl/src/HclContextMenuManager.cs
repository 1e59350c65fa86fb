/*
 * Customises the spreadsheet's context menus in two steps. OnInit fills the base manager's map
 * from numeric menu ids to menu names. OnModify adjusts a menu just before it is shown: it decodes
 * the 64-bit style mask into flags with IsEqualStyle, adds state read from the current marker's
 * document proxy and from HclDlgApp.Framework, then hides, unhides, enables or disables items by
 * name in a switch on the menu id. Within a case, later calls can reverse earlier ones on the same
 * item, so the order of the steps decides what the user sees. Id 1 and unlisted ids also run the
 * base OnModify; the other listed ids do not.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Controls.Manager;
using HclAppModule;

namespace Hcl
{
    /// <summary>
    /// Installed as the control engine's context menu manager by HclDlgApp.InitInstance before the
    /// frame engine's Init, which then registers HclContextMenuFactory on it.
    /// </summary>
    public sealed class HclContextMenuManager : OfficeContextMenuManager
    {
        public HclContextMenuManager(Engine engine)
                : base(engine)
        {
        }

        /// <summary>
        /// 检查想要确认的位是否被设置
        /// </summary>
        /// <param name="style">存储所有标记的位</param>
        /// <param name="flag">要检查的位标记</param>
        private bool IsEqualStyle(ulong style, ulong flag)
        {
            // True only when every bit of flag is also set in style, and a flag of 0 gives true.
            // Each call here passes a single-bit flag. For example, style 0x8000000000001000 with
            // flag 0x1000 gives 0x1000 == 0x1000, so true; with flag 0x2000 the AND gives 0, so
            // false.
            return (style & flag) == flag;
        }

        protected override void OnInit(IDictionary<int, string> menuMap)
        {
            // With no map, nothing is added and base.OnInit is not called either.
            if (menuMap == null)
            {
                return;
            }

            // Keys are the numeric ids that OnModify switches on (2 to 6, 49, 50 among them). If
            // menuMap is a Dictionary, Add throws ArgumentException for a key already present, so
            // each id may appear only once.
            menuMap.Add(2, "IDC_CellContents");
            menuMap.Add(3, "IDC_ColHeader");
            menuMap.Add(4, "IDC_RowHeader");
            menuMap.Add(5, "IDC_PicObject");
            menuMap.Add(6, "IDC_WordshopObject");
            menuMap.Add(7, "IDC_NoteObject");
            menuMap.Add(9, "IDC_PivotBasic");
            menuMap.Add(10, "IDC_PivotData");
            menuMap.Add(11, "IDC_PivotPage");
            menuMap.Add(12, "IDC_PivotRowCol");
            menuMap.Add(14, "IDC_SheetContent");
            menuMap.Add(15, "IDC_Status");
            menuMap.Add(16, "IDC_Preview");
            menuMap.Add(17, "IDC_SegmentLineMenu");
            menuMap.Add(18, "IDC_SegmentPointMenu");
            menuMap.Add(19, "IDC_ChartAreaMenu");
            menuMap.Add(20, "IDC_ChartTitleMenu");
            menuMap.Add(21, "IDC_ChartAxisTitleMenu");
            menuMap.Add(22, "IDC_ChartSeriesMenu");
            menuMap.Add(23, "IDC_ChartLegendMenu");
            menuMap.Add(24, "IDC_ChartAxisMenu");
            menuMap.Add(25, "IDC_ChartDataLabelMenu");
            menuMap.Add(26, "IDC_ChartGridMenu");
            menuMap.Add(27, "IDC_ChartLineMenu");
            menuMap.Add(29, "IDC_ChartPanelMenu");
            menuMap.Add(30, "IDC_ChartFloorMenu");
            menuMap.Add(31, "IDC_ChartSideWallMenu");
            menuMap.Add(32, "IDC_ChartBackWallMenu");
            menuMap.Add(33, "IDC_ChartWallMenu");
            menuMap.Add(34, "IDC_ChartTrendlineMenu");
            menuMap.Add(35, "IDC_ChartTrendlineLabelMenu");
            menuMap.Add(36, "IDC_ChartUpBarMenu");
            menuMap.Add(37, "IDC_ChartDownBarMenu");
            menuMap.Add(38, "IDC_ChartDropLineMenu");
            menuMap.Add(39, "IDC_ChartHiLowLineMenu");
            menuMap.Add(40, "IDC_ChartSeriesLineMenu");
            menuMap.Add(41, "IDC_ChartErrorBarMenu");
            menuMap.Add(42, "IDC_ChartClusterdMenu");
            menuMap.Add(43, "IDC_VtCharMenu");
            // The names for 46 to 48 are the ids that HclContextMenuFactory.OnCreate turns into
            // AutoFilterMenu, SmartTableFilterMenu and PivotFilterMenu instead of the base
            // factory's menus.
            menuMap.Add(46, "IDC_AutoFilterMenu");
            menuMap.Add(47, "IDC_SmartTableFilterMenu");
            menuMap.Add(48, "IDC_PivotMenu");
            menuMap.Add(49, "IDC_DropItem");
            menuMap.Add(50, "IDC_AutoFill");
            menuMap.Add(51, "IDC_UserCatalogMenu");
            menuMap.Add(52, "IDC_DiagramObjectMenu");
            // The base runs only after these entries are already in the map.
            base.OnInit(menuMap);
        }

        protected override void OnModify(ContextMenu menu, int id, ulong style)
        {
            #region 局部变量
            // The cell-related flags sit in the high bits (bit 63 location cell, 62 memo present,
            // 61 one memo, 59 slicer cell, 56 sparkline); the lower bits below describe the
            // selection and the kind of object.
            bool isConLocationCell = IsEqualStyle(style, 0x8000000000000000UL);
            bool isConSlicerCell = IsEqualStyle(style, 0x0800000000000000UL);
            bool isConHasMemo = IsEqualStyle(style, 0x4000000000000000UL);
            bool isConOnlyOneMemo = IsEqualStyle(style, 0x2000000000000000UL);
            bool isSparklineCell = IsEqualStyle(style, 0x0100000000000000UL);
            bool isConShowMemoIcon = IsEqualStyle(style, 0x20000000UL);
            bool isMulSelected = IsEqualStyle(style, 0x10000000UL);
            bool isConEqualSize = IsEqualStyle(style, 0x4000000UL);
            // True only when the document proxy exists and GetSelectedSheets returns exactly 1. A
            // missing proxy yields null, which is not equal to 1, so the flag is false.
            bool isMultisheeted = HclDlgApp.CurrentMarker.GetDocProxy()?.GetSelectedSheets() == 1 ? true : false;
            bool isWidgetObject = IsEqualStyle(style, 0x200UL);
            bool hasType = IsEqualStyle(style, 0x40000000UL);
            bool isConHyperlinkCell = IsEqualStyle(style, 0x1000000000000UL);
            bool isConDisOleFromResource = IsEqualStyle(style, 0x8000000UL);
            bool isDynamicTable = IsEqualStyle(style, 0x80000UL);
            // Derived flags: isObbjectHasHyperlink needs both bit 0x10000000 and bit 0x8000000,
            // and isObbjectNoHyperlink needs bit 0x0800000000000000 and bit 0x8000000. Both
            // therefore imply isConDisOleFromResource.
            bool isObbjectHasHyperlink = ((isMulSelected && isConDisOleFromResource != false)) ? true : false;
            bool isObbjectNoHyperlink = ((isConSlicerCell && isConDisOleFromResource != false)) ? true : false;
            bool isMathObject = IsEqualStyle(style, 0x1000UL);
            bool isConUnidentifiedShape = IsEqualStyle(style, 0x10000UL);
            bool isConDrawingObject = IsEqualStyle(style, 0x200000UL);
            bool isConShapeLines = IsEqualStyle(style, 0x20000UL);
            bool isPicDouble = IsEqualStyle(style, 0x100000UL);
            bool isShapeSelected = IsEqualStyle(style, 0x40000UL);
            bool isConMergeRangeCell = IsEqualStyle(style, 0x2000UL);
            // As with isMultisheeted, a missing proxy yields false, so the menus then keep Freeze
            // Panes and hide Unfreeze Panes.
            bool isWindowFixed = HclDlgApp.CurrentMarker.GetDocProxy()?.IsWindowFixed() == true;
            bool isOfficeMode = false;
            bool isAIServiceDisable = false;
            // isOfficeMode stays false when no OfficeFramework is available.
            if (HclDlgApp.Framework != null)
            {
                isOfficeMode = HclDlgApp.Framework.IsOleServerMode();
                isAIServiceDisable = HclDlgApp.Framework.IsOption("DisableAIService");
            }
            isAIServiceDisable = true;

            #endregion

            // Cases 2 to 6, 8, 49 and 50 replace the base behaviour entirely. Id 1 runs the base
            // first and then adds to it, and any other id goes only to the base.
            switch (id)
            {
                case 2:
                    // Under the MS2016 UX layout, two items get their own access keys. The result
                    // of FindMenuItem is used directly, so that layout's cell menu must contain
                    // both items.
                    if (HclDlgApp.Framework.GetUxXmlName().Equals("MS2016"))
                    {
                        View pointContextMenuItemA = menu.FindMenuItem("HCLAID_INSERT_PASTE_CELLS", true);
                        pointContextMenuItemA.Mnemonic = "L";

                        View pointContextMenuItemB = menu.FindMenuItem("HCLAID_HYPERLINK", true);
                        pointContextMenuItemB.Mnemonic = "Y";
                    }

                    // Exactly one freeze item stays: a fixed window keeps Unfreeze Panes,
                    // otherwise Freeze Panes is kept.
                    if (isWindowFixed)
                    {
                        menu.HideMenuItem("IDC_Freeze_Panes", true);
                    }
                    else
                    {
                        menu.HideMenuItem("IDC_UnFreeze_Panes", true);
                    }


                    // The sparkline submenu appears only when bit 0x0100000000000000 is set.
                    if (!isSparklineCell)
                    {
                        menu.HideMenuItem("HSLAID_CONTEXTMENU_SPARKLINE", true);
                    }

                    // Memo items, with one selected sheet: a cell with a memo keeps edit, delete
                    // and show/hide, and a cell without one keeps only insert. Otherwise: a cell
                    // with a memo keeps only delete, and a cell without one loses all four items
                    // and their separator.
                    if (isMultisheeted)
                    {
                        if (isConHasMemo)
                        {
                            menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                        }
                        else
                        {
                            menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                            menu.HideMenuItem("HCLAID_EDIT_DELETE_MEMO", true);
                            menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                        }
                    }
                    else if (isConHasMemo)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                        menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_INSERT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_MEMO", true);
                        menu.HideMenuItem("HCLAID_EDIT_DELETE_MEMO", true);
                        menu.HideMenuItem("HCLAID_SHOWHIDE_MEMO", true);
                        menu.HideMenuItem("separator_memo", true);
                    }


                    // Hyperlink items when the memo-icon bit 0x20000000 is clear. A hyperlink cell
                    // with the one-memo bit hides only the dialog command. A hyperlink cell
                    // without that bit also hides edit and open, leaving remove. Any other cell
                    // hides edit, open and remove, so only the dialog command stays.
                    if (!isConShowMemoIcon)
                    {
                        if (isConHyperlinkCell && isConOnlyOneMemo != false)
                        {
                            menu.HideCommandItem("HyperlinkDlg", true);
                        }
                        else if (isConHyperlinkCell && !isConOnlyOneMemo)
                        {
                            menu.HideCommandItem("HyperlinkDlg", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        }
                        else
                        {
                            menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                        }
                    }
                    else
                    {
                        // With the memo-icon bit set, either a hyperlink cell or the one-memo bit
                        // is enough to leave only remove; otherwise only the dialog command stays.
                        if (isConHyperlinkCell || isConOnlyOneMemo)
                        {
                            menu.HideCommandItem("HyperlinkDlg", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        }
                        else
                        {
                            menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                            menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                        }
                    }

                    // The number/text conversions show only when the location-cell bit is set and
                    // the memo-icon bit is clear. For example, style 0x8000000000000000 keeps
                    // them, while 0x8000000020000000 hides them.
                    if (!isConLocationCell || isConShowMemoIcon)
                    {
                        menu.HideMenuItem("HCLAID_FORMAT_NUMBERTOTEXT", true);
                        menu.HideMenuItem("HCLAID_FORMAT_TEXTTONUMBER", true);
                        menu.HideMenuItem("separator_number", true);
                    }

                    // This hide can be undone for the two size items by the isConEqualSize step at
                    // the end of this case.
                    if (isMulSelected && !isConShowMemoIcon)
                    {
                        menu.HideMenuItem("HCLAID_FORMAT_CELL_HEIGHT_EQUAL", true);
                        menu.HideMenuItem("HCLAID_FORMAT_CELL_WIDTH_EQUAL", true);
                        menu.HideMenuItem("separator_cell_size", true);
                    }

                    // Row height is offered only when bit 0x40000000 is set.
                    if (!hasType)
                    {
                        menu.HideMenuItem("HCLAID_FORMAT_ROW_HEIGHT", true);
                    }


                    // Each branch hides one of two alternative pairs, so exactly one of
                    // Clear_Contents and Delete_Contents remains, together with its own separator.
                    if (isConLocationCell)
                    {
                        menu.HideMenuItem("seperator_pasteCell1", true);
                        menu.HideMenuItem("Clear_Contents", true);
                    }
                    else
                    {
                        menu.HideMenuItem("seperator_pasteCell2", true);
                        menu.HideMenuItem("Delete_Contents", true);
                    }
                    if (!isAIServiceDisable)
                    {
                        if (isMulSelected)
                        {
                            if (isConSlicerCell || isConLocationCell)
                            {
                                if (!isOfficeMode)
                                {
                                    menu.HideMenuItem("IDC_SmartSearch", false);
                                    menu.HideMenuItem("separator_smartsearch", false);
                                }
                            }
                        }
                    }

                    // This step runs last so that it overrides the hide done for multiple
                    // selections. The separator_cell_size hidden there stays hidden.
                    if (isConEqualSize)
                    {
                        menu.HideMenuItem("HCLAID_FORMAT_CELL_HEIGHT_EQUAL", false);
                        menu.HideMenuItem("HCLAID_FORMAT_CELL_WIDTH_EQUAL", false);
                    }
                    break;
                case 3:
                case 4:
                    // Row and column headers get the same single freeze choice as the cell menu.
                    if (isWindowFixed)
                    {
                        menu.HideMenuItem("IDC_Freeze_Panes", true);
                    }
                    else
                    {
                        menu.HideMenuItem("IDC_UnFreeze_Panes", true);
                    }
                    break;
                // Id 8 leaves the menu as built, without calling the base OnModify.
                case 8:
                    break;
                // Picture and wordshop objects: access keys are set first, then a chain of steps
                // hides items by object kind. Later steps unhide text items that earlier steps
                // hid, so moving a step changes the result.
                case 5:
                case 6:

                    View propertyContextMenu = menu.FindMenuItem("HCLAID_WIDGET_PROPERTY", true);
                    View pointContextMenuItem = menu.FindMenuItem("HCLAID_EDIT_OLE_PROPERTY", true);

                    pointContextMenuItem.Mnemonic = "Z";
                    propertyContextMenu.Mnemonic = "A";

                    // Widget objects swap the property items. A widget keeps its widget property
                    // item and loses save picture and OLE property; any other object loses the
                    // widget property item. The separator is hidden in both branches.
                    if (!isWidgetObject)
                    {
                        menu.HideMenuItem("HCLAID_WIDGET_PROPERTY", true);
                        menu.HideMenuItem("separator_widgetproperty", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HSLAID_SAVE_PICTURE", true);
                        menu.HideMenuItem("HCLAID_EDIT_OLE_PROPERTY", true);

                        menu.HideMenuItem("separator_widgetproperty", true);
                    }


                    // Hyperlink items. Without bit 0x8000000, all four are hidden. With it, an
                    // object that also has bits 0x10000000 and 0x2000000000000000 keeps edit, open
                    // and remove and loses insert. Any other object keeps only insert.
                    if (!isConDisOleFromResource)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_HYPERLINK", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                    }
                    else if (isObbjectHasHyperlink && isConOnlyOneMemo != false)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_HYPERLINK", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_HYPERLINK_EDIT", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_OPEN", true);
                        menu.HideMenuItem("HCLAID_HYPERLINK_REMOVE", true);
                    }

                    // A dynamic table loses save picture; anything else loses OLE property, which
                    // the widget branch above may already have hidden.
                    if (isDynamicTable)
                    {
                        menu.HideMenuItem("HSLAID_SAVE_PICTURE", true);
                    }
                    else
                    {
                        menu.HideMenuItem("HCLAID_EDIT_OLE_PROPERTY", true);
                    }


                    if (isObbjectHasHyperlink && !isConDisOleFromResource)
                    {
                        if (isObbjectNoHyperlink)
                        {
                            menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                        }
                        else
                        {
                            menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                            menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                            menu.HideMenuItem("HCLAID_FORMAT_CELL", true);
                        }
                    }
                    else
                    {
                        // All four text items are hidden here. Math objects, unidentified or
                        // drawing shapes and merged ranges can bring individual items back further
                        // down.
                        menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                        menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                        menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                        menu.HideMenuItem("HCLAID_FORMAT_CELL", true);
                    }

                    // The image items need isPicDouble and isObbjectHasHyperlink together, that is
                    // bits 0x100000, 0x10000000 and 0x8000000 all set. If any one is missing, all
                    // four are hidden.
                    if (!isPicDouble || !isObbjectHasHyperlink)
                    {
                        menu.HideMenuItem("HSLAID_SET_IMAGE", true);
                        menu.HideMenuItem("HSLAID_IMAGE_CROP", true);
                        menu.HideMenuItem("HSLAID_IMAGE_PATHCROP", true);
                        menu.HideMenuItem("HSLAID_PICTURE_SHAPE_GROUP_UI", true);
                    }

                    // 视觉性图标 - “编辑节点” 
                    if (isDynamicTable || isShapeSelected || isWidgetObject || isMathObject)
                    {
                        menu.HideMenuItem("HSLAID_START_SEGMENT_EDIT", true);
                    }

                    // 视觉性图标 - “编辑文本” “文本对话框” “形状默认属性”
                    if (isDynamicTable || isPicDouble || isShapeSelected || isConShapeLines || isWidgetObject)
                    {
                        // This hide comes before the math object and merged range steps, which
                        // unhide HCLAID_INSERT_TEXT afterwards.
                        menu.HideMenuItem("HCLAID_INSERT_TEXT", true);
                        menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", true);
                        menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", true);
                        menu.HideMenuItem("HCLAID_SHAPE_DEFAULT_PROPERTY", true);
                        menu.HideMenuItem("HSLAID_CHANGE_SHAPE_GROUP_UI", true);
                    }

                    // mathobject
                    if (isMathObject)
                    {
                        // A math object reuses the insert text item as its edit entry. Its caption
                        // is replaced with the localized IDS_MathObjectEdit string and the item is
                        // unhidden, which overrides the hides above.
                        menu.HideMenuItem("HSLAID_CHANGE_SHAPE_GROUP_UI", true);
                        menu.HideMenuItem("HCLAID_SHAPE_DEFAULT_PROPERTY", true);
                        menu.FindMenuItem("HCLAID_INSERT_TEXT", true).Caption = HclDlgApp.ControlEngine.StringManager.GetString("IDS_MathObjectEdit", false);
                        menu.HideMenuItem("HCLAID_INSERT_TEXT", false);
                    }

                    // 视觉性图标 - “重置连接符” “直线化连接符” “连接符分隔符”
                    if (!isConShapeLines)
                    {
                        // The connector items appear only for shape lines (bit 0x20000).
                        menu.HideMenuItem("HSLAID_RESET_CONNECTION", true);
                        menu.HideMenuItem("HSLAID_TO_STRAIGHT_CONNECTION", true);
                        menu.HideMenuItem("seperator_Connection", true);
                    }

                    // 视觉性图标 - “形状默认属性” “形状默认属性分隔符”

                    if (isShapeSelected || isDynamicTable || isConShapeLines || isPicDouble || (!isShapeSelected && !isConUnidentifiedShape && !isConDrawingObject))
                    {
                        if (isShapeSelected || isDynamicTable || isWidgetObject)
                        {
                            menu.HideMenuItem("seperator_ShapeDefault", true);
                        }
                    }

                    // For unidentified or drawing shapes with both isMulSelected and bit 0x8000000
                    // set: an object that also has the slicer bit gets delete text and edit text
                    // back, and any other gets insert text back.
                    if (isConUnidentifiedShape || isConDrawingObject)
                    {
                        if (isObbjectHasHyperlink)
                        {
                            if (isObbjectNoHyperlink)
                            {
                                menu.HideMenuItem("HCLAID_DELETE_TEXT_IN_SHAPE", false);
                                menu.HideMenuItem("HCLAID_EDIT_OBJTEXT", false);
                            }
                            else
                            {
                                menu.HideMenuItem("HCLAID_INSERT_TEXT", false);
                            }
                        }
                    }

                    // 视觉性图标 - “加入目录”
                    if ((!isConUnidentifiedShape && !isPicDouble) || isObbjectNoHyperlink)
                    {
                        menu.HideMenuItem("HSLAID_USER_CATALOG_ADD", true);
                    }

                    // Merged ranges get insert text back, whatever the earlier steps decided.
                    if (isConMergeRangeCell)
                    {
                        menu.HideMenuItem("HCLAID_INSERT_TEXT", false);
                    }

                    if (!isAIServiceDisable)
                    {
                        if (isObbjectHasHyperlink)
                        {
                            if (isObbjectNoHyperlink && !isOfficeMode)
                            {
                                menu.HideMenuItem("IDC_SmartSearch", false);
                                menu.HideMenuItem("separator_smartsearch", false);
                            }

                        }
                    }

                    // The cell format dialog item stays only when bits 0x0800000000000000 and
                    // 0x8000000 are both set.
                    if (!isObbjectNoHyperlink)
                    {
                        menu.HideMenuItem("HCLAID_FORMAT_CELL_DLG", true);
                    }

                    // Extract text needs the same flags as the image items. It is also hidden
                    // whenever the framework option TFOffice is set.
                    if (!isPicDouble || !isObbjectHasHyperlink || HclDlgApp.Framework.IsOption("TFOffice"))
                    {
                        menu.HideMenuItem("HCLAID_EXTRACT_TEXT", true);
                    }
                    break;
                // Drag-and-drop menu. Its style uses only the low seven bits, decoded directly
                // rather than through IsEqualStyle. Bit 64 decides which items exist, and the
                // other bits only disable items.
                case 49:
                    {
                        bool isRightDown = (style & 1UL) == 1UL;
                        bool isDownRight = (style & 2UL) == 2UL;
                        bool isMove = (style & 4UL) == 4UL;
                        bool isCopy = (style & 8UL) == 8UL;
                        bool isLink = (style & 16UL) == 16UL;
                        bool isAppendLeftUp = (style & 32UL) == 32UL;
                        bool isPrependRightDown = (style & 64UL) == 64UL;

                        // With bit 64 set, only IDC_DropLink is hidden and the value, format,
                        // reference, hyperlink and directional items stay. Without it, those nine
                        // items are hidden.
                        if (isPrependRightDown)
                        {
                            menu.HideMenuItem("IDC_DropLink", true);
                        }
                        else
                        {
                            menu.HideMenuItem("IDC_DropCopyValue", true);
                            menu.HideMenuItem("IDC_DropCopyFormat", true);
                            menu.HideMenuItem("IDC_DropReference", true);
                            menu.HideMenuItem("IDC_DropHyperlink", true);
                            menu.HideMenuItem("IDC_DropSeparator", true);
                            menu.HideMenuItem("IDC_DropMoveRight", true);
                            menu.HideMenuItem("IDC_DropMoveDown", true);
                            menu.HideMenuItem("IDC_DropCopyRight", true);
                            menu.HideMenuItem("IDC_DropCopyDown", true);
                        }

                        // For example, style 0x4C (64 + 8 + 4): the move and copy items stay
                        // enabled. Link bit 16 is clear, so IDC_DropLink is disabled. The
                        // directional items stay enabled because bits 1 and 2 are clear.
                        if (!isMove)
                        {
                            menu.EnableMenuItem("IDC_DropMove", false);
                            menu.EnableMenuItem("IDC_DropMoveRight", false);
                            menu.EnableMenuItem("IDC_DropMoveDown", false);
                        }

                        if (!isCopy)
                        {
                            menu.EnableMenuItem("IDC_DropCopy", false);
                            menu.EnableMenuItem("IDC_DropCopyValue", false);
                            menu.EnableMenuItem("IDC_DropCopyFormat", false);
                            menu.EnableMenuItem("IDC_DropCopyRight", false);
                            menu.EnableMenuItem("IDC_DropCopyDown", false);
                            menu.EnableMenuItem("IDC_DropReference", false);
                            menu.EnableMenuItem("IDC_DropHyperlink", false);
                        }

                        if (!isLink)
                        {
                            menu.EnableMenuItem("IDC_DropLink", false);
                        }

                        // Bit 32 disables reference and hyperlink even when copying is allowed.
                        if (isAppendLeftUp)
                        {
                            menu.EnableMenuItem("IDC_DropReference", false);
                            menu.EnableMenuItem("IDC_DropHyperlink", false);
                        }

                        // Bits 1 and 2 each disable one direction's move and copy items. For
                        // example, style 0x4D (0x4C plus bit 1) also disables IDC_DropMoveRight
                        // and IDC_DropCopyRight.
                        if (isRightDown)
                        {
                            menu.EnableMenuItem("IDC_DropMoveRight", false);
                            menu.EnableMenuItem("IDC_DropCopyRight", false);
                        }

                        if (isDownRight)
                        {
                            menu.EnableMenuItem("IDC_DropMoveDown", false);
                            menu.EnableMenuItem("IDC_DropCopyDown", false);
                        }
                        break;
                    }
                case 50:
                    {
                        bool isLinearGrowth = (style & 1UL) == 1UL;
                        bool isSeries = (style & 2UL) == 2UL;
                        bool isLinear = (style & 4UL) == 4UL;
                        bool isDate = (style & 8UL) == 8UL;

                        // Bit 1 disables linear and growth; with bit 1, bit 2 also disables data
                        // series, and bits 2 and 4 together also disable fill series. Bits 2 and 4
                        // have no effect without bit 1. For example, style 3 disables linear,
                        // growth and data series and keeps fill series.
                        if (isLinearGrowth)
                        {
                            menu.EnableMenuItem("IDC_FillLinear", false);
                            menu.EnableMenuItem("IDC_FillGrowth", false);
                            if (isSeries)
                            {
                                if (isLinear)
                                {
                                    menu.EnableMenuItem("IDC_FillSeries", false);
                                }
                                menu.EnableMenuItem("IDC_FillDataSeries", false);
                            }

                        }

                        // The date steps are disabled unless bit 8 is set, so style 3 above also
                        // disables days, weekdays, months and years.
                        if (!isDate)
                        {
                            menu.EnableMenuItem("IDC_FillDays", false);
                            menu.EnableMenuItem("IDC_FillWeekdays", false);
                            menu.EnableMenuItem("IDC_FillMonths", false);
                            menu.EnableMenuItem("IDC_FillYears", false);
                        }
                        break;
                    }
                // The in-place edit menu starts from the base result. With no document proxy, the
                // base result is all that is shown.
                case 1:
                    {
                        base.OnModify(menu, id, style);
                        HclDocProxy docProxy = HclDlgApp.CurrentMarker.GetDocProxy();
                        if (docProxy == null)
                        {
                            break;
                        }

                        // The three items are enabled before the editing test decides whether they
                        // are shown.
                        menu.EnableMenuItem("IDC_TalretecEditShowCellFormatDlg", true);
                        menu.EnableMenuItem("IDC_TalretecEditShowAutoComplete", true);
                        menu.EnableMenuItem("IDC_TalretecEditSmartSearchPen", true);

                        // While the proxy reports editing, the cell section and its format and
                        // autocomplete items are unhidden; otherwise they are hidden.
                        if (docProxy.IsEditing())
                        {
                            menu.HideMenuItem("IDC_TalretecEditHCellSection", false);
                            menu.HideMenuItem("IDC_TalretecEditShowCellFormatDlg", false);
                            menu.HideMenuItem("IDC_TalretecEditShowAutoComplete", false);
                        }
                        else
                        {
                            menu.HideMenuItem("IDC_TalretecEditHCellSection", true);
                            menu.HideMenuItem("IDC_TalretecEditShowCellFormatDlg", true);
                            menu.HideMenuItem("IDC_TalretecEditShowAutoComplete", true);
                        }

                        if (!isAIServiceDisable && docProxy.GetEditText(false) != null && !isOfficeMode)
                        {
                            menu.HideMenuItem("IDC_TalretecEditHCellExtSection", false);
                            menu.HideMenuItem("IDC_TalretecEditSmartSearchPen", false);
                        }
                        break;
                    }
                default:
                    base.OnModify(menu, id, style);
                    break;

            }
        }
    }
}
