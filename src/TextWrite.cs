/*
 * Appends text lines to a numbered file named re_day_no.jy in an output folder, flushing after
 * each line. The constructor finds the next free number for today by scanning existing names, then
 * opens the file; Write adds one line, and Close releases both streams, after which Write has no
 * writer to use.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class TextWrite
{
    #region [枚舉、屬性宣告]

    

    private StringBuilder m_sb;
    private FileStream m_fileStream = null;
    private StreamWriter m_streamWriter = null;
    private int m_nFileNo;
    private string m_strDay = "";


    #endregion

    #region [建構子]
    /// <summary>
    /// 建構子
    /// </summary>
    /// <param name="outputDir">輸出目錄</param>
    public TextWrite(string outputDir)
    {
        m_sb = new StringBuilder();

        // The day is read once here; __Create reads it again and, if it changed in between,
        // switches to the new day with number 1.
        m_strDay = DateTime.Now.ToString("yyyyMMdd");
        m_nFileNo = __GetNextFileNo(m_strDay, outputDir);

        __Create(m_strDay, m_nFileNo, outputDir);
    }

    #endregion

    #region [方法]



    /// <summary>
    /// log訊息輸出
    /// </summary>
    /// <param name="txt"></param>
    public void Write(string txt)
    {
        if (string.IsNullOrEmpty(txt))
        {
            return;
        }
        // The builder is emptied and refilled for each line; Flush pushes every record to the file
        // at once, so a recording stays readable while still open.
        m_sb.Remove(0, m_sb.Length);
        m_sb.Append(txt);
        m_streamWriter.WriteLine(m_sb);
        m_streamWriter.Flush();
    }
    /// <summary>
    /// 關閉
    /// </summary>
    public void Close()
    {
        if (m_streamWriter != null)
        {
            m_streamWriter.Close();
            m_streamWriter.Dispose();
        }
        if (m_fileStream != null)
        {
            m_fileStream.Close();
            m_fileStream.Dispose();
        }
        m_streamWriter = null;
        m_fileStream = null;
    }
    #region 私用

    private void __Create(string curDate, int no,string outputDir)
    {
        try
        {
            if (!Directory.Exists(outputDir))
            {
                Directory.CreateDirectory(outputDir);
            }


            //* 重新確認是否換日
            string day = DateTime.Now.ToString("yyyyMMdd");
            if (!day.Equals(curDate))
            {
                m_strDay = day;
                m_nFileNo = 1;
            }



            string fileName = outputDir +"re"+"_"+m_strDay + "_" + m_nFileNo + ".jy";
            // OpenOrCreate with Write access does not truncate a file of the same name, and
            // FileShare.ReadWrite allows other readers and writers while it is open.
            m_fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
            m_streamWriter = new StreamWriter(m_fileStream);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
            // The error is logged and rethrown, so the constructor fails.
            throw;
        }

    }
    /// <summary>
    /// Returns one more than the highest number found for date among names of three _ parts;
    /// m_nFileNo is still 0 here, so with no folder or no match the result is 1. Example: re_D_2
    /// and re_D_5 for day D give 6.
    /// </summary>
    private int __GetNextFileNo(string date, string outputDir)
    {
        if (!Directory.Exists(outputDir))
            return 1;  //* 檔案格式  re_yyyyMMdd_no
        int nPos = -1;
        string fileName = null;
        string[] fileParam = null;
        string[] filePaths = Directory.GetFiles(outputDir);
        foreach (string filePath in filePaths)
        {
            fileName = Path.GetFileName(filePath);
            nPos = fileName.LastIndexOf(".");
            if (nPos != -1)
            {
                fileName = fileName.Substring(0, nPos);
                fileParam = fileName.Split('_');
                if (fileParam != null && fileParam.Length == 3 && fileParam[1].Equals(date) && int.Parse(fileParam[2]) > m_nFileNo)
                    m_nFileNo = int.Parse(fileParam[2]);
            }
        }
        return m_nFileNo + 1;
    }

    #endregion

    #endregion
}
