/*
 * Flag bits for value kinds, and a sequential index over the same kinds.
 */
using System;

namespace Hcl.Widgets
{
    [Flags]
    public enum ValueTypes
    {
        eEmptyType = 0x01,
        eRealType = 0x02,
        eStringType = 0x04,
        eLogicalType = 0x08,
        eErrorType = 0x10,
        eDateType = 0x20,
    }
    public enum ValueTypesIndex
    {
        /// <summary>
        /// eAllIndex takes 0, so each other index is its flag's bit position plus one: eRealType is
        /// 0x02, bit 1, index 2.
        /// </summary>
        eAllIndex,
        eEmptyIndex,        //空格类型
        eRealIndex,         //数值类型
        eStringIndex,       //文本类型
        eLogicalIndex,      //逻辑值类型
        eErrorIndex,        //错误类型
        eDateIndex,         //日期类型
    }
}
