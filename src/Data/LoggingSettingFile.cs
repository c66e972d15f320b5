/*
 * Reads and writes the download settings file, a comma-separated text file in a configured code
 * page. The first line holds mode, start year, month, day, hour, minute and cycle; each of the
 * next MaxChannelCount lines holds 2 × MaxItemCount four-character item codes, the first half for
 * ItemList_D and the second half for ItemList_H. Read checks every field and throws
 * LoggingSettingFileException with a 1-based line number on the first problem, and it resolves
 * codes to LoggingItem objects through the given LoggingItemManager. Write produces the same
 * layout from a LoggingSettingData.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// ダウンロード条件設定ファイル
    /// </summary>
    public class LoggingSettingFile
    {
        #region パブリック メソッド

        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="itemManager">計測ログ項目定義情報</param>
        /// <returns>読み込んだデータ</returns>
        public LoggingSettingData Read(
            string filePath,
            LoggingItemManager itemManager)
        {
            // Starts from the LoggingSettingData defaults, but every header field is overwritten
            // or an exception is thrown.
            LoggingSettingData data = new LoggingSettingData();
            string fileContents;
            using (StreamReader sr = new StreamReader(
                filePath, Encoding.GetEncoding(Config.CodePageNames.LoggingSettingFile)))
            {
                fileContents = sr.ReadToEnd();
            }

            // Lines are split on Environment.NewLine, which is also the line ending Write uses;
            // extra lines after the channel lines are ignored.
            string[] lines = fileContents.Split(
                new string[] { Environment.NewLine }, StringSplitOptions.None);
            // One header line plus one line per channel are required.
            if (lines.Length < Config.MaxChannelCount + 1)
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LineCount_Invalid);
            }

            string line;

            line = lines[0];
            string[] array = line.Split(',');
            // The header needs at least seven fields: mode, year, month, day, hour, minute and
            // cycle.
            if (array.Length < 7)
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.ColumnCount_Invalid, 1);
            }

            string arrayItem;
            arrayItem = array[0];
            int valueInt;
            if (!int.TryParse(arrayItem, out valueInt))
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LoggingMode_OutOfRange, 1);
            }

            // Only integer values declared in LoggingModeEnum are accepted, that is 0 for Auto and
            // 1 for DateTime.
            if (!Enum.IsDefined(typeof(LoggingSettingData.LoggingModeEnum), valueInt))
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LoggingMode_OutOfRange, 1);
            }

            data.LoggingMode = (LoggingSettingData.LoggingModeEnum)valueInt;

            string fmt = "{0}/{1}/{2} {3}:{4}:00";
            // The five date and time fields are joined into one text with seconds fixed at 00 and
            // parsed with the exact pattern and invariant culture.
            arrayItem = string.Format(fmt, array[1], array[2], array[3], array[4], array[5]);
            DateTime valueDT;
            if (!DateTime.TryParseExact(arrayItem, "yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out valueDT))
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.StartTime_OutOfRange, 1);
            }

            // A parsed time must also lie within the configured start time range.
            if (valueDT < Config.StartTime_MinDate ||
                valueDT > Config.StartTime_MaxDate)
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.StartTime_OutOfRange, 1);
            }

            data.LoggingStartTime = valueDT;

            arrayItem = array[6];
            if (!int.TryParse(arrayItem, out valueInt))
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LoggingCycle_OutOfRange, 1);
            }

            // LoggingCycleEnum values follow their declaration order, so 0 is _1Sec and 5 is
            // _30Min; any other number is rejected.
            if (!Enum.IsDefined(typeof(LoggingSettingData.LoggingCycleEnum), valueInt))
            {
                throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LoggingCycle_OutOfRange, 1);
            }

            data.LoggingCycle = (LoggingSettingData.LoggingCycleEnum)valueInt;

            for (int index = 0; index < Config.MaxChannelCount; index++)
            {
                ChannelData channelData = new ChannelData();
                // Channel index i is read from array entry i + 1, which is line i + 2 in the
                // 1-based numbers used by the exceptions.
                line = lines[index + 1];
                array = line.Split(',');
                if (array.Length < Config.MaxItemCount * 2)
                {
                    throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.ColumnCount_Invalid, index + 2);
                }
                for (int codeIndex = 0; codeIndex < Config.MaxItemCount * 2; codeIndex++)
                {
                    arrayItem = array[codeIndex];
                    // Each code must be exactly four characters: two for the group and two for the
                    // channel.
                    if (arrayItem.Length != 4)
                    {
                        throw new LoggingSettingFileException(LoggingSettingFileException.ErrorKindEnum.LoggingItem_Invalid, index + 2);
                    }
                    string group = arrayItem.Substring(0, 2);
                    string channel = arrayItem.Substring(2, 2);
                    // A code that matches no definition gives a null item without raising an
                    // error.
                    LoggingItem item = itemManager.GetLoggingItem(group, channel);
                    // The first MaxItemCount codes go to ItemList_D and the rest to ItemList_H.
                    if (codeIndex < Config.MaxItemCount)
                    {
                        channelData.ItemList_D.Add(item);
                    }
                    else
                    {
                        channelData.ItemList_H.Add(item);
                    }
                }
                data.ChannelDataList.Add(channelData);
            }
            return data;
        }

        /// <summary>
        /// ファイルに書き込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="data">書き込むデータ</param>
        public void Write(string filePath, LoggingSettingData data)
        {
            StringBuilder strBuilder = new StringBuilder();
            // The file is overwritten, not appended, and uses the same code page as Read.
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.GetEncoding(Config.CodePageNames.LoggingSettingFile)))
            {
                // For example mode DateTime, start 2024-03-05 09:30 and cycle _15Min give the
                // header 01,2024,03,05,09,30,04; seconds are not written.
                sw.Write(string.Format("{0:00},", (int)data.LoggingMode));
                sw.Write(string.Format("{0:yyyy,MM,dd,HH,mm,}", data.LoggingStartTime));
                sw.Write(string.Format("{0:00}", (int)data.LoggingCycle));
                sw.WriteLine();
                // One line is written per entry in ChannelDataList, so Read accepts the file only
                // if the list holds at least MaxChannelCount entries.
                foreach(ChannelData item in data.ChannelDataList)
                {
                    // The builder is shared across channels and cleared before each line.
                    strBuilder.Length = 0;
                    for(int index = 0; index < Config.MaxItemCount; index++)
                    {
                        LoggingItem loggingItem = null;
                        // Missing positions and null items are written as the no-item group and
                        // channel, so every line has exactly MaxItemCount codes in each half.
                        if (index < item.ItemList_D.Count)
                        {
                            loggingItem = item.ItemList_D[index];
                        }
                        if (loggingItem == null)
                        {
                            strBuilder.AppendFormat("{0:00}{1:00},",
                                Config.NonItem_Group, Config.NonItem_Channel);
                        }
                        else
                        {
                            // Group and Channel are strings, and a format such as 00 has no effect
                            // on strings, so the codes are written exactly as stored.
                            strBuilder.AppendFormat("{0:00}{1:00},",
                                loggingItem.Group, loggingItem.Channel);
                        }
                    }
                    for (int index = 0; index < Config.MaxItemCount; index++)
                    {
                        LoggingItem loggingItem = null;
                        if (index < item.ItemList_H.Count)
                        {
                            loggingItem = item.ItemList_H[index];
                        }
                        if (loggingItem == null)
                        {
                            strBuilder.AppendFormat("{0:00}{1:00},",
                                Config.NonItem_Group, Config.NonItem_Channel);
                        }
                        else
                        {
                            strBuilder.AppendFormat("{0:00}{1:00},",
                                loggingItem.Group, loggingItem.Channel);
                        }
                    }
                    // Drops the comma after the last code.
                    if(strBuilder.Length > 0)
                    {
                        strBuilder.Length -= 1;
                    }
                    sw.WriteLine(strBuilder);
                }
            }
        }
        #endregion
    }
}
