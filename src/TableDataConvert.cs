/*
 * Splits one wide DataTable into a DataSet of narrower tables, grouping columns by the text before
 * the first "|" in their names. StringFrontTrim collects each column's prefix, or the whole name
 * when there is no "|", and Purge drops repeats, leaving the group list that DataConvert walks.
 * The first group becomes a table holding only a DateTime column filled from the source column
 * named 日期. Every other group gets one string column per matching source column, named by the text
 * after the "|", and one row per source row, with empty cells stored as "0".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DTSeries
{
    class TableDataConvert
    {
        private DataSet tabledata;


        /// <summary>
        /// Set by DataConvert to the deduplicated group names of its latest input; StringFrontTrim
        /// builds a fresh list on every call.
        /// </summary>
        List<string> stringFrontList;//前缀集合
        List<string> stringBehindList;//后缀集合

        #region 将datatable转换为DataSet分表
        /// <summary>
        /// 将DataTable中的字段名根据“|”前的字符分出多张表,返回DataSet
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DataSet DataConvert(DataTable dt)
        {
            DataSet ds = new DataSet();//获得分表后的DataSet

            // Groups follow the first appearance of each prefix across dt's columns, e.g. columns
            // 日期, A|x, B, A|y give the groups 日期, A and B.
            stringFrontList = StringFrontTrim(dt);//前缀集合获取

            //处理每张分后的表结构
            for (int i = 0; i < stringFrontList.Count; i++)
            {
                DataTable groupTable = new DataTable();
                groupTable.TableName = stringFrontList[i];             
                // Purge leaves no repeats, so only the first group takes this branch. It is named
                // after dt's first column but reads the column 日期, so dt must contain a column of
                // that name whose text converts to a date. No other columns of that first group
                // are copied.
                if (groupTable.TableName == stringFrontList[0])
                {
                    groupTable.Columns.Add("日期", typeof(DateTime));
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // The text goes into a column typed DateTime, so it has to be convertible
                        // to a date value.
                        groupTable.Rows.Add(dt.Rows[j]["日期"].ToString());
                    }
                    ds.Tables.Add(groupTable);
                }
                else
                {
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        //如果字符串中有“|”截取字符串添加到列中
                        if (dt.Columns[k].ColumnName.IndexOf('|') >= 0)
                        {
                            string StringAll = dt.Columns[k].ColumnName;
                            // Compares only the part before the first '|', the same cut
                            // StringFrontTrim used to build the group names.
                            if (StringAll.Substring(0, StringAll.IndexOf('|')) == groupTable.TableName)
                            {
                                int start = StringAll.IndexOf('|');
                                int end = StringAll.Length;
                                // Takes everything after the first '|': for "A|x", start = 1 and
                                // end = 3, so Substring(2, 1) gives "x", while "A|x|y" gives
                                // "x|y".
                                string StringBehind = StringAll.Substring(start + 1, end - start - 1);
                                groupTable.Columns.Add(StringBehind, typeof(string));
                            }
                        }
                        else
                        {
                            // A column without '|' forms a group under its own full name, so it
                            // keeps that name as its only column.
                            if (dt.Columns[k].ColumnName == groupTable.TableName)
                            {
                                groupTable.Columns.Add(dt.Columns[k].ColumnName, typeof(string));
                            }
                        }

                    }
                    //给表各个数据赋值
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {                   
                        // Values are filled in the same column order that the columns were added
                        // above. This order keeps obj[l] aligned with groupTable's columns.
                        object[] obj = new object[groupTable.Columns.Count];
                        // Each matching column fills the next slot, and the matches are the same
                        // columns added above, so l ends equal to obj.Length.
                        int l = 0;//表示有多少个字段
                        for (int k = 0; k < dt.Columns.Count; k++)
                        {
                            if (dt.Columns[k].ColumnName.IndexOf('|') >= 0)
                            {
                                string StringAll = dt.Columns[k].ColumnName;
                                //列标题前缀与分表后的表名称相同,表示该列数据应该分到该表内
                                if (StringAll.Substring(0, StringAll.IndexOf('|')) == groupTable.TableName)
                                {
                                    // DBNull cells give an empty string through ToString, so
                                    // missing values are also replaced by "0" below.
                                    string NodeData = dt.Rows[j][k].ToString();
                                    //如果传递的数据为空，为避免聊表显示空白，给初始值0；
                                    if (NodeData == ""||NodeData==null)
                                    {
                                        NodeData = "0";
                                    }
                                    obj[l] = NodeData;
                                    l++;  
                                 }
                            }
                            else
                            {
                                if (dt.Columns[k].ColumnName == groupTable.TableName)
                                {
                                    string NodeData = dt.Rows[j][k].ToString();
                                    //如果传递的数据为空，为避免聊表显示空白，给初始值0；
                                    if (NodeData == "" || NodeData == null)
                                    {
                                        NodeData = "0";
                                    }
                                    obj[l] = NodeData;
                                    l++;
                                }
                            }
                        }

                        groupTable.Rows.Add(obj);
                    }
                    ds.Tables.Add(groupTable);//分表格添加到DataSet内
                }
            }
            return ds;
        }

        #endregion
       
        #region 截取前缀字符
        /// <summary>
        /// 根据datatable的字段名，找出各张表名
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        List<string> StringFrontTrim(DataTable dt)
        {
            List<string> StringFrontList = new List<string>();
            string StringFront = "";//前缀字符
            string StringAll;//整个字符串
            for (int i = 0; i < dt.Columns.Count; i++)
            {              
                StringAll = dt.Columns[i].ColumnName;
                int tag = 0;
                // Only the first "|" in a name gives its prefix, so "A|x|y" yields "A", as
                // DataConvert groups it. The duplicates are removed later.
                for (int j = 0; j < StringAll.Length; j++)
                {
                    //判断“|”出现的字符串位置，截取前面字符串。tag标记是否存在。          
                    if (StringAll.Substring(j,1).Equals("|"))
                    {
                        StringFront = StringAll.Substring(0, j);
                        StringFrontList.Add(StringFront);
                        tag++;
                        break;
                    }
                }
                if (tag == 0)
                {
                    StringFront = dt.Columns[i].ColumnName;
                    StringFrontList.Add(StringFront);
                }               
            }
            // Repeats arise when several columns share a prefix, e.g. A|x and A|y both add "A".
            // Purge removes the later copies in place and returns the same list.
            return Purge(StringFrontList);
        }
        #endregion

        #region 去掉集合中的重复项
        /// <summary>
        /// 去掉集合中的重复项
        /// </summary>
        /// <param name="needToPurge"></param>
        /// <returns></returns>
        private List<string> Purge(List<string> needToPurge)
        {
            // Count - 1 is re-read on each pass, so removals shorten the loop. An empty or
            // one-item list comes back unchanged.
            for (int i = 0; i < needToPurge.Count - 1; i++)
            {
                string current = needToPurge[i];

                for (int j = i + 1; j < needToPurge.Count; )
                {                    
                    if (current.CompareTo(needToPurge[j])==0)
                    {
                        // After a removal, j is set back to i and the j++ below makes it i + 1, so
                        // the scan restarts just after current. For example, [A, B, A, A] removes
                        // index 2, rescans from 1, then removes the new index 2, leaving [A, B].
                        needToPurge.RemoveAt(j);
                        j = i;
                    } 
                    j++;
                }
            }
            return needToPurge;
        }

        #endregion

    }
}
