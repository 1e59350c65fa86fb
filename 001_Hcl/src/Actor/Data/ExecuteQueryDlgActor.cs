/*
 * Dialog actors for querying external data. ExecuteQueryDlgActor and NewQueryDlgActor each
 * subscribe their dialog's callback events during OnInit, and every callback simply forwards to
 * the matching DocProxy method. NewQueryDlgActor's OnExecute creates a temporary
 * ExecuteQueryDlgActor for a follow-up step, decides from its results whether to continue, and
 * disposes it before running its own base execution. EditQueryDlgActor changes only the
 * IsEditQuery hook, and the last two actors add no members.
 */
using System;
using System.Collections.Generic;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Office.Dlg;
using Hcl.Dialog;

namespace Hcl.Actor.Data
{
    class ExecuteQueryDlgActor : HclDlgActor
    {
        #region HclDlgActor 成员

        /// <summary>
        /// Dialog items 0 to 5 are paired with engine ids 16385, 16388, 16391, 16390, 16386 and
        /// 16387 in that order. Only item 3 uses the value 5 in the second and fourth arguments;
        /// the others use 1.
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter converter
                = new ParameterSetConverter(0,
                                            SetId);

            converter.Add(0,
                            1,
                            16385,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(1,
                            1,
                            16388,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(2,
                            1,
                            16391,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(3,
                            5,
                            16390,
                            5,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(4,
                            1,
                            16386,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            converter.Add(5,
                            1,
                            16387,
                            1,
                            false,
                            ParameterSetConverter.ConvertDir.Both);

            return converter;
        }

        #endregion
        #region HclDlgActor

        /// <summary>
        /// The base result is kept and returned, but the handlers are attached whether or not
        /// base.OnInit succeeded. Dlg must be an ImportDatabaseDlg here, since each as-cast result
        /// is dereferenced directly.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);
            (Dlg as ImportDatabaseDlg).GetSelection += new Func<bool, string>(GetSelection);
            (Dlg as ImportDatabaseDlg).GetSheetName += new Func<int, string>(GetSheetName);
            (Dlg as ImportDatabaseDlg).NeedsQuotes += new Func<string, bool, bool>(NeedsQuotes);
            (Dlg as ImportDatabaseDlg).GetSheets += new Func<int>(GetSheets);
            (Dlg as ImportDatabaseDlg).ExistSheetByName += new Func<string, bool>(ExistSheetByName);
            (Dlg as ImportDatabaseDlg).GetCellNameCount += new Func<int>(GetCellNameCount);
            (Dlg as ImportDatabaseDlg).GetCellNames += new Func<string[]>(GetCellNames);
            (Dlg as ImportDatabaseDlg).IsValidRanges += new Func<string, bool, bool, bool, bool, bool>(IsValidRanges);
            (Dlg as ImportDatabaseDlg).ValidDefinedName += new Func<string, int>(ValidDefinedName);

            return res;
        }

        /// <summary>
        /// Each of these private methods passes its arguments straight to DocProxy in one line, so
        /// results and failures are exactly those of the document proxy.
        /// </summary>
        string GetSelection(bool showSheetName)
        {
            return DocProxy.GetSelection(showSheetName);
        }
        string GetSheetName(int index)
        {
            return DocProxy.GetSheetName(index);
        }
        bool NeedsQuotes(string input, bool checkFirstDigit)
        {
            return DocProxy.NeedsQuotes(input, checkFirstDigit);
        }
        int GetSheets()
        {
            return DocProxy.GetSheets();
        }
        bool ExistSheetByName(string sheetName)
        {
            return DocProxy.ExistSheetByName(sheetName);
        }
        int GetCellNameCount()
        {
            return DocProxy.GetCellNameCount();
        }
        string[] GetCellNames()
        {
            return DocProxy.GetCellNames();
        }
        bool IsValidRanges(string range, bool isMultiCell, bool isMultiRange, bool isOtherSheet, bool isOtherBook)
        {
            return DocProxy.IsValidRanges(range, isMultiCell, isMultiRange, isOtherSheet, isOtherBook);
        }
        int ValidDefinedName(string name)
        {
            return DocProxy.ValidDefinedName(name);
        }
        #endregion
    }

    //引用外部数据的“新建查询”动作执行类
    class NewQueryDlgActor : HclDlgActor
    {
        #region HclDlgActor

        /// <summary>
        /// Same pattern as ExecuteQueryDlgActor.OnInit: the QueryDlg's database and query callbacks
        /// are bound to the forwarding methods below, and the base result is returned unchanged.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool res = base.OnInit(command);
            (Dlg as QueryDlg).GetDataSourceList += new Func<List<string>, bool>(GetDataSourceList);
            (Dlg as QueryDlg).GetDBLastErrMsg += new Func<string>(GetDBLastErrMsg);
            (Dlg as QueryDlg).OpenDataBase += new Func<string, string, bool, bool>(OpenDataBase);
            (Dlg as QueryDlg).CloseDatabase += new Action(CloseDataBase);
            (Dlg as QueryDlg).IsDBOpened += new Func<bool>(IsDBOpened);
            (Dlg as QueryDlg).GetTableNameList += new Func<List<string>, bool>(GetTableNameList);
            (Dlg as QueryDlg).GetColDataList += new Func<List<string>, string, bool, bool>(GetColDataList);
            (Dlg as QueryDlg).IsValidQuery += new Func<string, bool>(IsValidQuery);
            (Dlg as QueryDlg).GetExecuteQueryValues += new Func<string, int, List<string>, bool>(GetExecuteQueryValues);
            (Dlg as QueryDlg).GetExecuteQueryResult += new Func<string, List<List<string>>, List<string>, bool>(GetExecuteQueryResult);
            (Dlg as QueryDlg).GetConnect += new Func<string>(GetConnect);
            return res;
        }

        /// <summary>
        /// The list arguments here and in the methods below are passed through as given, so the
        /// proxy receives the caller's own list objects.
        /// </summary>
        bool GetDataSourceList(List<string> dataSourceList)
        {
            return DocProxy.GetDataSourceList(dataSourceList);
        }
        string GetDBLastErrMsg()
        {
            return DocProxy.GetDBLastErrMsg();
        }
        bool OpenDataBase(string dsn, string driver, bool bHelpWindow)
        {
            return DocProxy.OpenDataBase(dsn, driver, bHelpWindow);
        }
        void CloseDataBase()
        {
            DocProxy.CloseDataBase();
        }
        bool IsDBOpened()
        {
            return DocProxy.IsDBOpened();
        }
        bool GetTableNameList(List<string> tableNameList)
        {
            return DocProxy.GetTableNameList(tableNameList);
        }
        bool GetColDataList(List<string> tableNameList, string tableName, bool isColumnDataOnly)
        {
            return DocProxy.GetColDataList(tableNameList, tableName, isColumnDataOnly);
        }
        bool IsValidQuery(string sql)
        {
            return DocProxy.IsValidQuery(sql);
        }
        bool GetExecuteQueryValues(string sql, int index, List<string> values)
        {
            return DocProxy.GetExecuteQueryValues(sql, index, values);
        }
        bool GetExecuteQueryResult(string sql, List<List<string>> result, List<string> columns)
        {
            return DocProxy.GetExecuteQueryResult(sql, result, columns);
        }
        string GetConnect()
        {
            return DocProxy.GetConnect();
        }
        /// <summary>
        /// Runs the ExecuteQueryDlg step before this actor's own execution. If the command lookup
        /// or actor creation fails, false is returned at once. If Init or GetDefault fails, ret
        /// stays true and false is returned. When both succeed, a new query also needs Modify(set)
        /// to return 1; any other result sets ret back to true. An edit query skips Modify, so
        /// success of Init and GetDefault is enough to reach base.OnExecute(set).
        /// </summary>
        protected override bool OnExecute(HncParameterSet set)
        {
            HclCommand cmd = HclDlgApp.CommandManager.GetCommand("ExecuteQueryDlg") as HclCommand;
            if (cmd == null)
                return false;
            // The temporary actor shares this actor's Marker. Once created, it is disposed on
            // every path before base.OnExecute runs.
            ExecuteQueryDlgActor actor = HclDlgApp.ActorManager.Create(cmd, Marker) as ExecuteQueryDlgActor;
            if (actor == null)
                return false;
            bool ret = true;
            if (actor.Init(cmd) && actor.GetDefault(set))
            {
                ret = false;
                if (!IsEditQuery())
                    if (actor.Modify(set) != 1)
                        ret = true;
            }
            actor.Dispose();
            actor = null;

            if (ret)
                return false;

            return base.OnExecute(set);
        }
        /// <summary>
        /// Hook that decides whether OnExecute calls Modify on the query step; it returns false
        /// here and EditQueryDlgActor overrides it.
        /// </summary>
        protected virtual bool IsEditQuery()
        {
            return false;
        }
        
        #endregion

    }
    //编辑查询值引用外部数据
    class EditQueryDlgActor : NewQueryDlgActor
    {
        /// <summary>
        /// Returning true makes the inherited OnExecute skip the Modify call on the ExecuteQueryDlg
        /// actor.
        /// </summary>
        protected override bool IsEditQuery()
        {
            return true;
        }
    }

    //打开文件的映射文件夹的执行动作类
    class OpenFolderDlgActor : HclDlgActor
    {
    }

    //更新外部数据的执行类
    class ExternalDataRefreshActor : HclParamActor
    {
    }
}
