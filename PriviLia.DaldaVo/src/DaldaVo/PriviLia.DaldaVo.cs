/*
 * Connects an ASP.NET page, OLE DB data and a report grid object: it opens connections, loads grid
 * documents from URLs, physical or virtual paths, and copies query results into the grid's named
 * record sets (ETSet) and its alias set. Data comes from a connection plus SQL, a DataSet,
 * DataTable, DataView or data reader. The BindETSet and BindAliasSet overloads copy it either
 * through field-to-column bindings set earlier by SetBindField, SetupBindFields, SetBindAlias or
 * SetupBindAlias, or, when no binding applies, by matching column names to field or alias names.
 * All methods share the grid, the stored connection and the request objects as instance state.
 * Bindings must be in place before the bind call that should use them.
 */
using System;
using System.Web;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;
using System.Web.SessionState;

namespace PriviLia.DaldaVo
{
	/// <summary>
	/// Wraps one report grid object (m_pPriviLia) and one OLE DB connection for use in a page. Most
	/// failures are not thrown: methods return false or null and put the text in m_strLastError,
	/// which each failure overwrites. Check GetLastError after a false or null result.
	/// </summary>
	public class DaldaVo
	{
		/// <summary>
		/// Request, Response, Server and Session come from HttpContext.Current in the constructors
		/// or from SetPageContext. They stay null when neither supplied a context. In that case
		/// GetFilePath returns "" and the Response.Write in ResponseHtml throws.
		/// </summary>
		public System.Web.HttpRequest Request;
		public System.Web.HttpResponse Response;
		public System.Web.HttpServerUtility Server;
		public System.Web.SessionState.HttpSessionState Session;
		/// <summary>
		/// The grid object that the forwarding members call. It is created in InitContext and
		/// released in the finalizer.
		/// </summary>
		public ooReportClass m_pPriviLia;
		/// <summary>
		/// Nothing in this class assigns m_pETXml except to null it. The finalizer releases it if a
		/// caller stored a COM object there.
		/// </summary>
		public PriviLia.ETXML.HttpXMLClass m_pETXml;
		/// <summary>
		/// Set by the Conn property, SetConn and the Connect methods. The query and bind methods
		/// take their connection as an argument and do not read this field.
		/// </summary>
		protected System.Data.OleDb.OleDbConnection m_dbConn;
		public string m_strLastError;

		/// <summary>
		/// Leaves the connection unset, so Conn and GetConn return null until a Connect method,
		/// SetConn or the Conn setter stores one.
		/// </summary>
		public DaldaVo()
		{
			m_dbConn = null;
			Request = null;
			Response = null;
			Server = null;
			Session = null ;

			m_strLastError = "";
			m_pETXml = null;
			m_pPriviLia = null;

			InitContext();

		}		

		/// <summary>
		/// Stores the given connection as it is; it is neither opened nor checked here.
		/// </summary>
		public DaldaVo(System.Data.OleDb.OleDbConnection Conn)
		{
			m_dbConn = Conn;
			Request = null;
			Response = null;
			Server = null;
			Session = null ;

			m_strLastError = "";
			m_pETXml = null;
			m_pPriviLia = null;

			InitContext();

		}		

		/// <summary>
		/// Outside a request HttpContext.Current is null, so the first block throws
		/// NullReferenceException and the four request fields stay null, with the message kept. The
		/// grid is still created afterwards.
		/// </summary>
		public void InitContext()
		{
			try
			{
				Request = HttpContext.Current.Request;
				Response = HttpContext.Current.Response;
				Server = HttpContext.Current.Server;
				Session = HttpContext.Current.Session;
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
			}


			try{
				m_pPriviLia = new ooReportClass();
			}
			catch(Exception e)
			{
				// The message is appended, so a context failure and a creation failure both stay
				// in it. If creation fails, m_pPriviLia stays null and every member that forwards to
				// it throws NullReferenceException.
				m_strLastError += e.Message;
			}
		}




		/// <summary>
		/// Runs on the finalizer thread at a time the runtime chooses, not when the page ends.
		/// Marshal.IsComObject keeps ReleaseComObject, which throws for a managed object, away from
		/// anything that is not a COM object.
		/// </summary>
		~DaldaVo()
		{
			if(m_pETXml != null && Marshal.IsComObject(m_pETXml))
			{
                    Marshal.ReleaseComObject(m_pETXml);
				m_pETXml = null;
			}

			if(m_pPriviLia != null && Marshal.IsComObject(m_pPriviLia))
			{
				Marshal.ReleaseComObject(m_pPriviLia);
				m_pPriviLia = null;
			}

			//释放指针,调用GC回收垃圾内存。
			//不写也行,到了一定阀值，GC自己会回收的。
			GC.Collect();
		}

		/// <summary>
		/// A null context keeps the current request fields. Otherwise all four are replaced, which
		/// overrides what the constructor took from HttpContext.Current.
		/// </summary>
		public void SetPageContext(System.Web.HttpContext context)
		{
			//如果没有设置上下文 则返回
			if(context == null)
				return;

			//如果设置了上下文 则获得上下文
			try
			{
				Request = context.Request;
				Response = context.Response;
				Server = context.Server;
				Session = context.Session ;
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
			}
		}
		/// <summary>
		/// Conn, GetConn and SetConn all read or write the same m_dbConn field.
		/// </summary>
		public System.Data.OleDb.OleDbConnection Conn
		{
			get { return m_dbConn; }
			set { m_dbConn = value; }
		}

		public System.Data.OleDb.OleDbConnection GetConn()
		{
			return m_dbConn;
		}

		public void SetConn(System.Data.OleDb.OleDbConnection dbConn)
		{
			m_dbConn = dbConn;
		}

		/// <summary>
		/// This property and the ones below it down to ReadOnly pass straight to the grid and keep
		/// no copy in this class.
		/// </summary>
		public string FileName
		{
			get { return m_pPriviLia.FileName;}
			set { m_pPriviLia.FileName = value;}
		}

		/// <summary>
		/// Reads and writes the same grid property as BgColorString, so a value set through either
		/// name is read back through both.
		/// </summary>
		public string BgColor
		{
			get { return m_pPriviLia.BgColorString;}
			set { m_pPriviLia.BgColorString = value;}
		}

		public string BgColorString
		{
			get { return m_pPriviLia.BgColorString;}
			set { m_pPriviLia.BgColorString = value;}
		}

		public string Title
		{
			get { return m_pPriviLia.Title;}
			set { m_pPriviLia.Title = value;}
		}

		public string TableId
		{
			get { return m_pPriviLia.TableId;}
			set { m_pPriviLia.TableId = value;}
		}

		public string TableStyle
		{
			get { return m_pPriviLia.TableStyle;}
			set { m_pPriviLia.TableStyle = value;}
		}


		public string CursorURL
		{
			get { return m_pPriviLia.CursorURL;}
			set { m_pPriviLia.CursorURL = value;}
		}

		public bool ReadOnly
		{
			get { return m_pPriviLia.ReadOnly;}
			set { m_pPriviLia.ReadOnly = value;}
		}

		/// <summary>
		/// A null or empty string returns null without touching m_strLastError, so GetLastError may
		/// then show an older message. On an open failure the error holds a fixed message followed
		/// by the exception's full ToString text, stack trace included.
		/// </summary>
		public OleDbConnection OpenConn(string strConnString)
		{
			if(strConnString == null || strConnString == "")
				return null;

			OleDbConnection myConn = new OleDbConnection(strConnString);


			try
			{
				myConn.Open();
			}

			catch(Exception e)
			{
				m_strLastError = "不能打开数据库,导致不能工作!\r\n请向管理员报告!\r\n";
				m_strLastError += e.ToString() ;
				return null;
			}

			return myConn;

		}



		/// <summary>
		/// On success the new connection replaces m_dbConn, and an earlier connection stored there
		/// is not closed by this code. On failure m_dbConn is left unchanged.
		/// </summary>
		public OleDbConnection ConnectDb(string strConn)
		{
			
			OleDbConnection myConn = OpenConn(strConn);
			if(myConn == null)
				return null;

			SetConn(myConn);
			
			return myConn;
		}

		public OleDbConnection ConnectAccessDb(string strDatabaseVPath)
		{

			// GetFilePath gives null for an empty path and "" when Server is null, and both cases
			// end here with the same message.
			string strFilePath =  GetFilePath(strDatabaseVPath);

			if( strFilePath == null || strFilePath == "")
			{
				m_strLastError = "不能正确的获得虚拟路径的物理路径，导致原因：可能没有在构造函数中传递pageContext对象！";
				return null;
			}

			// The physical path from Server.MapPath becomes the Data Source for the Jet 4.0
			// provider.
			string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFilePath ; 

			OleDbConnection myConn = OpenConn(strConn);
			if(myConn == null)
				return null;

			SetConn(myConn);
			
			return myConn;
		}

		public OleDbConnection ConnectMsSqlDb(string strHost,
			string strDBName,
			string strUsername,
			string strPassword)
		{
			// The string is built by plain concatenation in the order user, password, catalog,
			// host, with each value inserted exactly as passed.
			string strConn = "Provider=SQLOLEDB.1;Persist Security Info=True"  ;
			strConn +=";User ID=";
			strConn += strUsername ;
			strConn +=";Password=";
			strConn += strPassword;
			strConn +=";Initial Catalog=";
			strConn +=strDBName;
			strConn +=";Data Source=" ;
			strConn += strHost;

			OleDbConnection myConn = OpenConn(strConn);
			if(myConn == null)
				return null;

			SetConn(myConn);
			
			return myConn;

		}

		public OleDbConnection ConnectOracleDb(string strDBName,
			string strUsername,
			string strPassword)
		{
			// Follows the same pattern with the MSDAORA provider, where strDBName serves as the
			// Data Source.
			string strConn = "Provider=MSDAORA.1;Persist Security Info=True";
			strConn +=";User ID=";
			strConn +=strUsername;
			strConn +=";Password=";
			strConn +=strPassword;
			strConn +=";Data Source=";
			strConn +=strDBName;

			OleDbConnection myConn = OpenConn(strConn);
			if(myConn == null)
				return null;

			SetConn(myConn);
			
			return myConn;

		}

		/// <summary>
		/// Successful calls never reset this text; only the constructors start it as "". A message
		/// can therefore outlive later successful calls.
		/// </summary>
		public string GetLastError()
		{
			return m_strLastError;
		}


		/// <summary>
		/// Returns null for an empty path, "" when no Server object is set, and otherwise the
		/// result of Server.MapPath. Exceptions from MapPath are not caught here and reach the
		/// caller.
		/// </summary>
		public string GetFilePath(string strVPath)
		{
			//检查虚拟文件名
			if( strVPath == ""  ||  strVPath == null)
				return null;

			if(Server == null)
				return "";

			string strFilePath = Server.MapPath(strVPath);
			return strFilePath;


		}

		/// <summary>
		/// Decides how the path reaches the grid: URLs and drive-letter paths are passed as given,
		/// and anything else is treated as a virtual path. A path of one or two characters returns
		/// false before any of these checks.
		/// </summary>
		public bool OpenDoc(string strFilepath)
		{
			if( strFilepath == ""  ||  strFilepath == null)
				return false;

			if(strFilepath.Length <= 2)
				return false;

			if( 
				string.Compare(strFilepath,0,"http://:",0,7,true) == 0 ||
				string.Compare(strFilepath,0,"https://:",0,8,true) == 0 
				)
			{
				return m_pPriviLia.OpenDoc(strFilepath);
			}


			// Compares the characters at index 1 and 2, so "C:\reports\a.xml" or "d:/a.xml" count
			// as physical paths. A path such as "\\host\share\a.xml" does not match and goes to
			// OpenDocEx for mapping.
			if( 
				string.Compare(strFilepath,1,":\\",0,2,true) == 0  ||
				string.Compare(strFilepath,1,":/",0,2,true) == 0 
				)
			{
				/*物理路径*/
				return m_pPriviLia.OpenDoc(strFilepath);
			}


			return OpenDocEx(strFilepath);
		}

		/// <summary>
		/// Repeats the URL test so it also works when called directly. Any other path is mapped,
		/// and a null or "" result from GetFilePath is still handed to the grid.
		/// </summary>
		public bool OpenDocEx(string strVFilepath)
		{
			//检查虚拟文件名
			if( strVFilepath == ""  ||  strVFilepath == null)
				return false;

			if( 
				string.Compare(strVFilepath,0,"http://:",0,7,true) == 0 ||
				string.Compare(strVFilepath,0,"https://:",0,8,true) == 0 
				)
			{
				return m_pPriviLia.OpenDoc(strVFilepath);
			}

			//获得实际路径
			string strFilePath = GetFilePath(strVFilepath);
			return m_pPriviLia.OpenDoc(strFilePath);
		}

		public void RemoveAll()
		{
			m_pPriviLia.RemoveAll();
		}

		/// <summary>
		/// Only clears the grid contents; it does not close m_dbConn or release the grid object.
		/// </summary>
		public void Close()
		{
			RemoveAll();
		}

		public int GetRowCount()
		{
			return m_pPriviLia.GetRowCount();
		}

		public int GetColCount()
		{
			return m_pPriviLia.GetColCount();
		}
		public int GetRowHeight(int nRow)
		{
			return m_pPriviLia.GetRowHeight(nRow);
		}

		public int GetColWidth(int nCol)
		{
			return m_pPriviLia.GetColWidth(nCol);
		}

		public bool CreateTable(int nRows,int nCols)
		{
			return m_pPriviLia.CreateTable(nRows,nCols);
		}

		public bool SetTableStyle(string strStyle)
		{
			return m_pPriviLia.SetTableStyle(strStyle);
		}

		public bool SetStyle(string strStyle)
		{
			return m_pPriviLia.SetStyle(strStyle);
		}

		public bool SetScript(string strScript)
		{
			return m_pPriviLia.SetScript(strScript) ;
		}

		public string GetScript()
		{
			return m_pPriviLia.GetScript();
		}

		/// <summary>
		/// Writes the grid's "Html" output to the current response. It returns true whenever no
		/// exception is thrown, and it needs Response to be set.
		/// </summary>
		public bool ResponseHtml(bool bEditerReport)
		{
			string strResponse = GetData("Html");

			Response.Write(strResponse);
			return true;
		}

		/// <summary>
		/// Same as ResponseHtml, but writes the "Html.table" output of the grid.
		/// </summary>
		public bool ResponseHtmlTable(bool bEditerReport)
		{
			string strResponse = GetData("Html.table");
			Response.Write(strResponse);
			return true;
		}

		/// <summary>
		/// The type string picks the output format inside the grid; the two Response methods above
		/// pass "Html" and "Html.table".
		/// </summary>
		public string GetData(string strDataType)
		{
			return m_pPriviLia.GetData(strDataType);
		}

		public bool SaveAs(string strFileName)
		{
			return m_pPriviLia.SaveAs(strFileName);
		}

		public bool SaveData(string strFileName)
		{
			return m_pPriviLia.SaveData(strFileName);
		}

		public string EncodeBase64(string strEncodeString)
		{
			return m_pPriviLia.EncodeBase64(strEncodeString);
		}

		public string DecodeBase64(string strDecodeString)
		{
			return m_pPriviLia.DecodeBase64(strDecodeString);
		}

		public bool ImportXML(string strXml)
		{
			return m_pPriviLia.ImportXML(strXml);
		}

		public bool ImportXmlBase64(string strDatabase64)
		{
			return m_pPriviLia.ImportXmlBase64(strDatabase64);
		}

		public ETSet GetETSet(string strETSetName)
		{
			return m_pPriviLia.GetETSet(strETSetName);
		}

		public int GetETSetCount()
		{
			return m_pPriviLia.GetETSetCount();
		}

		public ETSet GetETSetPtr(int index)
		{
			return m_pPriviLia.GetETSetPtr(index);

		}


		public ETSet GetRowETSet(int row)
		{
			return m_pPriviLia.GetRowETSet(row);
		}

		public string GetETSetName(int index)
		{
			return m_pPriviLia.GetETSetName(index);
		}

		/// <summary>
		/// Always asks for the alias set named "AliasSet1", so every alias method in this class
		/// works on that one set.
		/// </summary>
		public AliasSet GetAliasSet()
		{
			return m_pPriviLia.GetAliasSet("AliasSet1");
		}

		public Cell GetAliasCell(string strAliasName)
		{
			return m_pPriviLia.GetAliasCell(strAliasName);
		}

		public Cell GetCell(int iiRow,int iiCol)
		{
			return m_pPriviLia.GetCell(iiRow,iiCol);
		}

		public ooComboBox AddCombobox(string strShareName)
		{
			return m_pPriviLia.AddCombobox(strShareName);
		}

		public ooComboBox GetCombobox(string strShareName)
		{
			return m_pPriviLia.GetCombobox(strShareName);
		}

		public bool DeleteCombobox(string strShareName)
		{
			return m_pPriviLia.DeleteCombobox(strShareName);
		}

		public string GetHTMLColorString(uint color)
		{
			return m_pPriviLia.GetHTMLColorString(color);
		}

		public uint GetOleColor(string strHtmlColor)
		{
            return m_pPriviLia.GetOleColor(strHtmlColor);
		}

		public bool IsAutoRowHeight()
		{
			return m_pPriviLia.IsAutoRowHeight();
		}
		//后加入的:判断某一行是不是数据行
		public bool IsETSetRow(int nRow)
		{
			return m_pPriviLia.IsETSetRow(nRow);
		}
		
		//获得指定的单行数据集
		public DataSet GetSqlDataSet(OleDbConnection dbConn,string strSql)
		{
			// A null or empty query, or a null connection, returns null without setting
			// m_strLastError.
			if(strSql == null)
				return null;

			if(strSql == "")
				return null;

			if(dbConn == null)
				return null;

			// Fill opens a closed connection for the query and closes it again. A connection that
			// is already open stays open.
			OleDbDataAdapter TRsAdapter = new OleDbDataAdapter(strSql,dbConn); 
			// CommandTimeout is in seconds, so 1200 lets a query run for 20 minutes.
			TRsAdapter.SelectCommand.CommandTimeout = 1200;
			DataSet TDataSet = new DataSet(); 
			try
			{
				// The result table is named "TRsList", so passing this DataSet to
				// BindETSet(DataSet) looks for an ETSet named "TRsList". A query with no rows
				// still yields a table, so an empty result is not returned as null.
				TRsAdapter.Fill(TDataSet, "TRsList");
			}

			catch(Exception e)
			{
				TDataSet = null;
				m_strLastError = e.Message;
			}


			if(TDataSet == null)
				return null;

			if(TDataSet.Tables == null)
				return null;

			if(TDataSet.Tables.Count <= 0)
				return null;

			return TDataSet;
		}
		/// <summary>
		/// Returns only Tables[0], so further result sets of a multi-statement query are ignored.
		/// </summary>
		public DataTable GetSqlDataTable(OleDbConnection dbConn,string strSql)
		{
			DataSet TDataSet = GetSqlDataSet(dbConn,strSql);
			if(TDataSet == null)
				return null;

			return TDataSet.Tables[0];
		}

		public bool RemoveAllBindFields(string strETSetName)
		{
			// Returns false only when the ETSet name is unknown. Each binding is then set to "",
			// which the bind methods treat as unbound.
			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;
			
			for(int i=0;i<ppETSet.GetFieldCount();i++)
			{
				string strField = ppETSet.GetFieldName(i);
				ppETSet.SetBindField(strField,"" );
			}

			return true;
		}

		/// <summary>
		/// Empty names return false, but null names pass these checks and are handed on to GetETSet
		/// or SetBindField.
		/// </summary>
		public bool SetBindField(string strETSetName,
			string strETFldName,
			string strBindFldName)
		{
			if(strETSetName == "")
				return false;

			if(strETFldName == "")
				return false;

			if(strBindFldName == "")
				return false;

			
			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;
			

			return ppETSet.SetBindField(strETFldName, strBindFldName);
			
		}

		public bool SetBindFields(string strETSetName,string[] arrBindFlds)
		{
			return SetupBindFields(strETSetName,arrBindFlds);
		}

		//将对象ETSet的字段，绑定到数据库关系模式上
		//arrBindFlds的内容类似：[ETSetField]=[FieldName]
		//[ETSetField]:表示集合ETSet中的字段名
		//[FieldName]:表示数据库关系模式中的字段名
		public bool SetupBindFields(string strETSetName,string[] arrBindFlds)
		{
			if(arrBindFlds == null)
				return false;

			if(arrBindFlds.Length <= 0 )
				return false;

			

			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;

			//删除原来的绑定
			RemoveAllBindFields(strETSetName);

			/*重新创建新的绑定*/
			string strSplit = "=";
			char[] chrSplit = strSplit.ToCharArray();


			// Each entry is split on '=' and used only if it has exactly two parts:
			// "Name=CUST_NAME" binds field Name to column CUST_NAME, while "Name" or "a=b=c" are
			// skipped. Nothing is trimmed, so "Name = X" binds "Name " to " X". The old bindings
			// are already cleared, so a list with no usable entry leaves the set unbound and still
			// returns true.
			for(int i=0;i<arrBindFlds.Length;i++)
			{
				//取自每一个字段
				string[] sItem = arrBindFlds[i].Split(chrSplit);
				if(sItem == null)
					continue;

				if(sItem.Length != 2)
					continue;

				string strETSetFld = sItem[0];
				string strFieldName = sItem[1];

				ppETSet.SetBindField(strETSetFld, strFieldName);
			}

			return true;
		}

		public bool BindETSet(System.Data.DataTable RsList,ETSet ppETSet)
		{
			return BindETSet(ppETSet,RsList);
		}

		/// <summary>
		/// Binds only Tables[0], whatever its name; any further tables are ignored.
		/// </summary>
		public bool BindETSet(System.Data.DataSet RsList,ETSet ppETSet)
		{
			//RsList检查
			if(RsList == null)
				return false;
			
			if(RsList.Tables == null)
				return false;

			if(RsList.Tables.Count <= 0)
				return false;

			return BindETSet(ppETSet, RsList.Tables[0]);
		}

		public bool BindETSet(ETSet ppETSet,System.Data.DataTable RsList)
		{

			//ppETSet检查
			if(ppETSet == null)
				return false;

			if(RsList == null)
				return false;


			//检查对象ETSet中的字段是否进行了绑定
			//bHasBind==0：字段没有绑定
			//bHasBind>=1：至少一个字段被绑定
			int bHasBind=0;
			// Counts the fields with a non-empty binding. Any count above zero puts every row in
			// binding mode, where fields without a binding keep their current values.
			for(int i=0;i<ppETSet.GetFieldCount();i++)
			{
				string strETFldName = ppETSet.GetFieldName(i);
				string strBindFldName = ppETSet.GetBindField(strETFldName);
				if(strBindFldName == "")
					continue;

				bHasBind ++;
			}



			try
			{
				// Overwrites records starting from the first and appends only when the cursor
				// reaches the end. With 2 records and 3 rows, records 1 and 2 are overwritten and
				// a third is appended. With 5 records and 3 rows, nothing here touches records 4
				// and 5.
				ppETSet.MoveFirst();

				//调整编号
				int rowNum = 1;
			
				foreach(System.Data.DataRow myRow in RsList.Rows) 
				{
					if(ppETSet.IsEof())
						ppETSet.AppendRecord();

					//如果有绑定则按照绑定的字段
					if(bHasBind > 0)
					{
						//按照绑定的字段赋值
						for(int j=0;j<ppETSet.GetFieldCount();j++)
						{
							string strETFldName = ppETSet.GetFieldName(j);
							string strBindFldName = ppETSet.GetBindField(strETFldName);
							if(strBindFldName == null || strBindFldName == "")
								continue;

							try
							{
								// A DBNull value turns into "" through ToString. A missing bound
								// column or a failed set only records the message and moves to the
								// next field, so the method can return true with that message
								// still stored.
								string newValue = myRow[strBindFldName].ToString();

								ppETSet.SetFieldValue(strETFldName, newValue);
							}
							catch(Exception e)
							{
								m_strLastError = e.Message;
							}
						}
					}
					//如果从未绑定过,则按照顺序付值
					else
					{
						string newValue = "";
						string fieldName = "";

						// Without bindings, each column name is used as the ETSet field name. Any
						// exception here ends the whole bind with false, and rows copied so far
						// stay in place.
						foreach(System.Data.DataColumn myCol in RsList.Columns)
						{
							fieldName = myCol.ColumnName;
							newValue = myRow[fieldName].ToString();
							ppETSet.SetFieldValue(fieldName, newValue);
						}
					}
					rowNum++;
					ppETSet.MoveNext();
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}
			
			return true;
		}

		public bool BindETSet(System.Data.DataSet RsList)
		{
			//RsList检查
			if(RsList == null)
				return false;
			
			if(RsList.Tables == null)
				return false;

			if(RsList.Tables.Count <= 0)
				return false;

			// Counts the tables that matched an ETSet; the empty case has already returned, so a
			// loop that finishes always leaves it above zero.
			int iiCount = 0;
			foreach(System.Data.DataTable myTable in RsList.Tables)
			{
				// Each table is bound to the ETSet named like the table. The first unknown name or
				// failed bind returns false at once, with the earlier tables already bound.
				ETSet ppETSet = GetETSet(myTable.TableName);
				if(ppETSet == null)
					return false;

				iiCount ++;
				if(!BindETSet(ppETSet,myTable))
					return false;
			}

			if(iiCount > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Binds Tables[0] to the named ETSet regardless of that table's own name.
		/// </summary>
		public bool BindETSet(System.Data.DataSet RsList,string strETSetName)
		{
			//RsList检查
			if(RsList == null)
				return false;
			
			if(RsList.Tables == null)
				return false;

			if(RsList.Tables.Count <= 0)
				return false;

			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;

			return BindETSet(ppETSet,RsList.Tables[0]);
		}

		public bool BindETSet(System.Data.DataTable RsList,string strETSetName)
		{
			//RsList检查
			if(RsList == null)
				return false;

			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;

			return BindETSet(ppETSet,RsList);
		}

		/// <summary>
		/// A failed query makes GetSqlDataTable return null, and the inner BindETSet turns that
		/// into false, leaving the query's message in m_strLastError.
		/// </summary>
		public bool BindETSet(OleDbConnection dbConn,string strSql,string strETSetName)
		{
			//检查参数
			if(dbConn == null)
				return false;

			if(strSql == null)
				return false;
			if(strSql == "")
				return false;

			ETSet ppETSet = GetETSet(strETSetName);
			if(ppETSet == null)
				return false;
			
			//声明返回值变量
			bool bRetOK=false;

			try
			{

				DataTable RsList = GetSqlDataTable(dbConn,strSql);
				bRetOK = BindETSet(ppETSet, RsList);
				
			}
			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}

			return bRetOK;
		}

		/// <summary>
		/// Follows the same steps as the DataTable overload but walks the view, so the view's
		/// filter and sort decide which rows are copied and in what order. Column names for the
		/// unbound path come from the underlying table.
		/// </summary>
		public bool BindETSet(System.Data.DataView RsList,ETSet ppETSet)
		{

			//ppETSet检查
			if(ppETSet == null)
				return false;

			if(RsList == null)
				return false;


			//检查对象ETSet中的字段是否进行了绑定
			//bHasBind==0：字段没有绑定
			//bHasBind>=1：至少一个字段被绑定
			int bHasBind=0;
			for(int i=0;i<ppETSet.GetFieldCount();i++)
			{
				string strETFldName = ppETSet.GetFieldName(i);
				string strBindFldName = ppETSet.GetBindField(strETFldName);
				if(strBindFldName == "")
					continue;

				bHasBind ++;
			}



			try
			{
				ppETSet.MoveFirst();

				//调整编号
				int rowNum = 1;
			
			
				foreach(DataRowView drvRow in RsList) 
				{
					if(ppETSet.IsEof())
						ppETSet.AppendRecord();

					//如果有绑定则按照绑定的字段
					if(bHasBind > 0)
					{
						//按照绑定的字段赋值
						for(int j=0;j<ppETSet.GetFieldCount();j++)
						{
							string strETFldName = ppETSet.GetFieldName(j);
							string strBindFldName = ppETSet.GetBindField(strETFldName);
							if(strBindFldName == null || strBindFldName == "")
								continue;

							try
							{
								string newValue = drvRow[strBindFldName].ToString();

								ppETSet.SetFieldValue(strETFldName, newValue);
							}
							catch(Exception e)
							{
								m_strLastError = e.Message;
							}
						}
					}
					//如果从未绑定过,则按照顺序付值
					else
					{
						string newValue = "";
						string fieldName = "";

						for(int j=0;j<RsList.Table.Columns.Count;j++)
						{
							fieldName = RsList.Table.Columns[j].ColumnName;
							newValue = drvRow[fieldName].ToString();
							ppETSet.SetFieldValue(fieldName, newValue);
						}
					}
					rowNum++;
					ppETSet.MoveNext();
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Needs an open reader with rows; a reader without rows returns false before the ETSet is
		/// touched.
		/// </summary>
		public bool BindETSet(System.Data.SqlClient.SqlDataReader myReader,ETSet ppETSet)
		{
			//检查入口参数
			if(ppETSet == null)
				return false;

			if(myReader == null)
				return false;

			if(myReader.IsClosed)
				return false;

			if(!myReader.HasRows)
				return false;

			//创建记录集对象的字段集合
			System.Collections.Hashtable hashFlds =new System.Collections.Hashtable();

			//检查对象ETSet中的字段是否进行了绑定
			//bHasBind==0：字段没有绑定
			//bHasBind>=1：至少一个字段被绑定
			int bHasBind=0;
			string strETFldName="";
			string strBindFldName="";
			// Maps each bound ETSet field to the reader column whose name matches its binding,
			// ignoring case; a binding whose column is absent gets no entry. Hashtable.Add throws
			// ArgumentException if a field name occurs twice, and because this loop is outside the
			// try, that exception reaches the caller.
			for(int j=0;j<ppETSet.GetFieldCount();j++)
			{
				strETFldName = ppETSet.GetFieldName(j);
				strBindFldName = ppETSet.GetBindField(strETFldName);
				if(strBindFldName == "")
					continue;

				bHasBind ++;

				//查找绑定字段在该hashtable中的下标
				for(int iiIdx=0;iiIdx<myReader.FieldCount;iiIdx++)
				{
					if( string.Compare(myReader.GetName(iiIdx),strBindFldName,true) == 0)
					{
						hashFlds.Add(strETFldName, iiIdx);
						break;
					}
				}

			}
			//如果没有绑定，则将字段下标此时清除
			if(bHasBind <= 0)
				hashFlds.Clear();
			// From here on the mode depends on matched columns, not on bindings. If two fields are
			// bound but neither column exists in the reader, the count is 0 and the by-name path
			// below copies every column.
			bHasBind = hashFlds.Count;

			//开始对ETSet进行绑定
			try
			{
				// Reading starts at the reader's current position, so rows the caller has already
				// read are not bound. Records are overwritten and appended as in the DataTable
				// overload.
				ppETSet.MoveFirst();
				
				//调整编号
				int rowNum = 1;

				//对ETSet进行循环绑定内容
				while(myReader.Read()) 
				{
					
					//如果没有记录行了则增加一行
					if(ppETSet.IsEof())
						ppETSet.AppendRecord();

					//如果绑定了字段则只对字段重新赋值
					if(bHasBind > 0)
					{
						System.Collections.IDictionaryEnumerator myEnumerator = hashFlds.GetEnumerator();
						string strName = "";
						int iiValue = -1;
						// Hashtable order is unspecified, so the fields are set in no fixed order.
						// A DBNull column is skipped and keeps the record's previous value instead
						// of becoming "".
						while ( myEnumerator.MoveNext() )
						{

							strName = myEnumerator.Key.ToString();
							if(strName == "" || strName == null)
								continue;
							
							// The value is the column index stored in the map, boxed as an object,
							// so it is converted back to int here.
							iiValue = Convert.ToInt32(myEnumerator.Value);
							if(myReader.IsDBNull(iiValue))
								continue;

							try
							{
								string tmpValue = myReader.GetValue(iiValue).ToString();
								ppETSet.SetFieldValue(strName, tmpValue);
							}
							catch(Exception e)
							{
								m_strLastError = e.Message;
							}
						}
					}
					//如果没有绑定，则按照字段的顺序和依次赋值
					else
					{
						string newValue = "";
						string fieldName = "";
						for(int i=0;i<myReader.FieldCount;i++)
						{
							fieldName = myReader.GetName(i);
							// DBNull columns are skipped on this path too, whereas the DataTable
							// overload writes "" for them.
							if(myReader.IsDBNull(i))
								continue;

							try
							{
								newValue = myReader.GetValue(i).ToString();
							}

							catch(Exception e)
							{
								newValue = "";
								m_strLastError = e.Message;
							}
							ppETSet.SetFieldValue(fieldName, newValue);
						}
					}
					rowNum++;
					ppETSet.MoveNext();
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				hashFlds.Clear();
				return false;
			}
			// The reader is closed only on this success path; after an exception it is left open
			// for the caller.
			myReader.Close();
			hashFlds.Clear();
			return true;
		}

		/// <summary>
		/// Repeats the SqlDataReader overload step for step for an OleDbDataReader, with the same
		/// mode rules and reader ownership.
		/// </summary>
		public bool BindETSet(System.Data.OleDb.OleDbDataReader myReader,ETSet ppETSet)
		{
			//检查入口参数
			if(ppETSet == null)
				return false;

			if(myReader == null)
				return false;

			if(myReader.IsClosed)
				return false;

			if(!myReader.HasRows)
				return false;

			//创建记录集对象的字段集合
			System.Collections.Hashtable hashFlds =new System.Collections.Hashtable();

			//检查对象ETSet中的字段是否进行了绑定
			//bHasBind==0：字段没有绑定
			//bHasBind>=1：至少一个字段被绑定
			int bHasBind=0;
			string strETFldName="";
			string strBindFldName="";
			// A duplicate ETSet field name makes Hashtable.Add throw outside the try, just as in
			// the SqlDataReader overload.
			for(int j=0;j<ppETSet.GetFieldCount();j++)
			{
				strETFldName = ppETSet.GetFieldName(j);
				strBindFldName = ppETSet.GetBindField(strETFldName);
				if(strBindFldName == "")
					continue;

				bHasBind ++;

				//查找绑定字段在该hashtable中的下标
				for(int iiIdx=0;iiIdx<myReader.FieldCount;iiIdx++)
				{
					if( string.Compare(myReader.GetName(iiIdx),strBindFldName,true) == 0)
					{
						hashFlds.Add(strETFldName, iiIdx);
						break;
					}
				}

			}
			//如果没有绑定，则将字段下标此时清除
			if(bHasBind <= 0)
				hashFlds.Clear();
			// A count of zero, whether nothing is bound or no bound column exists in this reader,
			// selects copying by column name.
			bHasBind = hashFlds.Count;

			//开始对ETSet进行绑定
			try
			{
				ppETSet.MoveFirst();
				
				//调整编号
				int rowNum = 1;

				//对ETSet进行循环绑定内容
				while(myReader.Read()) 
				{
					
					//如果没有记录行了则增加一行
					if(ppETSet.IsEof())
						ppETSet.AppendRecord();

					//如果绑定了字段则只对字段重新赋值
					if(bHasBind > 0)
					{
						System.Collections.IDictionaryEnumerator myEnumerator = hashFlds.GetEnumerator();
						string strName = "";
						int iiValue = -1;
						while ( myEnumerator.MoveNext() )
						{

							strName = myEnumerator.Key.ToString();
							if(strName == "" || strName == null)
								continue;
							
							iiValue = Convert.ToInt32(myEnumerator.Value);
							if(myReader.IsDBNull(iiValue))
								continue;

							try
							{
								string tmpValue = myReader.GetValue(iiValue).ToString();
								ppETSet.SetFieldValue(strName, tmpValue);
							}
							catch(Exception e)
							{
								m_strLastError = e.Message;
							}
						}
					}
					//如果没有绑定，则按照字段的顺序和依次赋值
					else
					{
						string newValue = "";
						string fieldName = "";
						for(int i=0;i<myReader.FieldCount;i++)
						{
							fieldName = myReader.GetName(i);
							if(myReader.IsDBNull(i))
								continue;

							try
							{
								newValue = myReader.GetValue(i).ToString();
							}

							catch(Exception e)
							{
								newValue = "";
								m_strLastError = e.Message;
							}
							ppETSet.SetFieldValue(fieldName, newValue);
						}
					}
					rowNum++;
					ppETSet.MoveNext();
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				hashFlds.Clear();
				return false;
			}
			// As in the SqlDataReader overload, the reader is closed only when binding succeeds.
			myReader.Close();
			hashFlds.Clear();
			return true;
		}

		/// <summary>
		/// Clears every alias binding in "AliasSet1" by setting it to "". It returns false only if
		/// that set is missing.
		/// </summary>
		public bool RemoveAllBindAlias()
		{
			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;
			
			for(int i=0;i<ppAliasSet.GetAliasCount();i++)
			{
				string strAlias = ppAliasSet.GetAliasName(i);
				ppAliasSet.SetBindField(strAlias,"" );
			}

			return true;
		}

		/// <summary>
		/// The column name is stored as given, so passing "" unbinds the alias in the sense the
		/// bind methods use.
		/// </summary>
		public bool SetBindAlias(string strAliasName,string strBindFldName)
		{
			if(strAliasName == null || strAliasName=="" )
				return false;

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			ppAliasSet.SetBindField(strAliasName, strBindFldName);
			return true;
		}

		/// <summary>
		/// Uses the same "Alias=Column" format and the same two-part rule as SetupBindFields. The
		/// old bindings are cleared before the alias set itself is checked.
		/// </summary>
		public bool SetupBindAlias(string[] arrBindFlds)
		{
			if(arrBindFlds == null)
				return false;

			if(arrBindFlds.Length <= 0 )
				return false;			

			//删除原来的绑定
			RemoveAllBindAlias();

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			/*重新创建新的绑定*/
			string strSplit = "=";
			char[] chrSplit = strSplit.ToCharArray();


			for(int i=0;i<arrBindFlds.Length;i++)
			{
				//取自每一个字段
				string[] sItem = arrBindFlds[i].Split(chrSplit);
				if(sItem == null)
					continue;

				if(sItem.Length != 2)
					continue;

				string strETSetFld = sItem[0];
				string strFieldName = sItem[1];

				ppAliasSet.SetBindField(strETSetFld, strFieldName);
			}

			return true;
		}

		/// <summary>
		/// Fills aliases from a single row. In binding mode each bound alias reads its column, and
		/// a failure is recorded and skipped. Without bindings every column name is passed to
		/// SetAliasValue as an alias name.
		/// </summary>
		public bool BindAliasSet(System.Data.DataRow drRow)
		{
			//drRow检查
			if(drRow == null)
				return false;

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			int bHasBind = 0;
			for(int i=0;i<ppAliasSet.GetAliasCount();i++)
			{
				string strAlias = ppAliasSet.GetAliasName(i);
				string strBindFldName = ppAliasSet.GetBindField(strAlias);
				if(strBindFldName == "")
					continue;

				bHasBind ++;
			}
			

			string newValue = "";
			try
			{
				//如果有绑定则按照绑定的字段
				if(bHasBind > 0)
				{
					//按照绑定的字段赋值
					for(int i=0;i<ppAliasSet.GetAliasCount();i++)
					{
						string strAlias = ppAliasSet.GetAliasName(i);
						// A null or empty binding is skipped here, so an alias with a null binding
						// is never filled even if the count above included it.
						string strBindFldName = ppAliasSet.GetBindField(strAlias);
						if(strBindFldName == null || strBindFldName == "")
							continue;

						try
						{
							newValue = drRow[strBindFldName].ToString();
							ppAliasSet.SetAliasValue(strAlias, newValue);
						}
						catch(Exception e1)
						{
							m_strLastError = e1.Message;
						}

					}				
				}
				//如果从未绑定过,则按照顺序付值
				else
				{
					System.Data.DataTable myTable = drRow.Table;
					if(myTable == null)
						return false;

					string fieldName = "";

					foreach(System.Data.DataColumn myCol in myTable.Columns)
					{
						fieldName = myCol.ColumnName;
						newValue = drRow[fieldName].ToString();
						ppAliasSet.SetAliasValue(fieldName, newValue);
					}
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Passes Tables[0] to the DataTable overload, which in turn uses only its first row.
		/// </summary>
		public bool BindAliasSet(System.Data.DataSet RsList)
		{
			//RsList检查
			if(RsList == null)
				return false;
			
			if(RsList.Tables == null)
				return false;

			if(RsList.Tables.Count <= 0)
				return false;

			return BindAliasSet(RsList.Tables[0]);
		}

		/// <summary>
		/// Zero rows return false without setting m_strLastError, and the aliases keep their
		/// values. Only Rows[0] is used, so for a query returning 3 rows the other two are ignored.
		/// </summary>
		public bool BindAliasSet(System.Data.DataTable RsList)
		{

			//RsList检查
			if(RsList == null)
				return false;

			if(RsList.Rows == null)
				return false;

			if(RsList.Rows.Count <= 0)
				return false;

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			System.Data.DataRow drRow = RsList.Rows[0];
			if(drRow == null)
				return false;
	
			return BindAliasSet(drRow);
		}

		/// <summary>
		/// Joins GetSqlDataTable to the DataTable overload. A failed query gives a null table,
		/// which that overload turns into false, with the query's message already stored.
		/// </summary>
		public bool BindAliasSet(System.Data.OleDb.OleDbConnection dbConn,string strSql)
		{
			//检查参数
			if(dbConn == null)
				return false;

			if(strSql == null)
				return false;

			if(strSql == "")
				return false;

			//声明返回值变量
			bool bRetOK=false;

			try
			{
				DataTable RsList = GetSqlDataTable(dbConn,strSql);
				bRetOK = BindAliasSet(RsList);
				
			}
			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}

			return bRetOK;
		}

		/// <summary>
		/// Takes the view's first row after its sort and filter have been applied.
		/// </summary>
		public bool BindAliasSet(System.Data.DataView RsView)
		{
			//drRow检查
			if(RsView == null)
				return false;

			if(RsView.Count <= 0)
				return false;

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			System.Data.DataRowView drRow = RsView[0];
			if(drRow == null)
				return false;
	
			return BindAliasSet(drRow);
		}

		/// <summary>
		/// Follows the same steps as the DataRow overload; unbound alias names come from the
		/// underlying table's columns, reached through the row's view.
		/// </summary>
		public bool BindAliasSet(System.Data.DataRowView drRow)
		{
			//drRow检查
			if(drRow == null)
				return false;

			AliasSet ppAliasSet = GetAliasSet();
			if(ppAliasSet == null)
				return false;

			int bHasBind = 0;
			for(int i=0;i<ppAliasSet.GetAliasCount();i++)
			{
				string strAlias = ppAliasSet.GetAliasName(i);
				string strBindFldName = ppAliasSet.GetBindField(strAlias);
				if(strBindFldName == "")
					continue;

				bHasBind ++;
			}
			

			string newValue = "";
			try
			{
				//如果有绑定则按照绑定的字段
				if(bHasBind > 0)
				{
					//按照绑定的字段赋值
					for(int i=0;i<ppAliasSet.GetAliasCount();i++)
					{
						string strAlias = ppAliasSet.GetAliasName(i);
						string strBindFldName = ppAliasSet.GetBindField(strAlias);
						if(strBindFldName == null || strBindFldName == "")
							continue;

						try
						{
							newValue = drRow[strBindFldName].ToString();
							ppAliasSet.SetAliasValue(strAlias, newValue);
						}
						catch(Exception e1)
						{
							m_strLastError = e1.Message;
						}

					}				
				}
				//如果从未绑定过,则按照顺序付值
				else
				{
					System.Data.DataView myTable = drRow.DataView;
					if(myTable == null)
						return false;

					string fieldName = "";

					for(int i=0;i<myTable.Table.Columns.Count;i++)
					{
						fieldName = myTable.Table.Columns[i].ColumnName;
						newValue = drRow[fieldName].ToString();
						ppAliasSet.SetAliasValue(fieldName, newValue);
					}
				}
			}

			catch(Exception e)
			{
				m_strLastError = e.Message;
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Fills the aliases from exactly one row, the next unread one. myReader is used without a
		/// null check.
		/// </summary>
		public bool BindAliasSet(System.Data.SqlClient.SqlDataReader myReader)
		{
			//检查入口参数
			if(myReader.IsClosed)
				return false;

			if(!myReader.HasRows)
				return false;

             AliasSet ppAliasSet = GetAliasSet();
             if(ppAliasSet == null)
               return false;

             // Read must succeed before any column can be read; a reader already at its end
             // returns false here with no alias set.
             if(!myReader.Read())
              return false;

                //创建记录集对象的字段集合
                System.Collections.Hashtable hashFlds =new System.Collections.Hashtable();

                //检查对象ETSet中的字段是否进行了绑定
                //bHasBind==0：字段没有绑定
                //bHasBind>=1：至少一个字段被绑定
                int bHasBind=0;
                string strETFldName="";
                string strBindFldName="";
                for(int j=0;j<ppAliasSet.GetAliasCount();j++)
                {
                    strETFldName = ppAliasSet.GetAliasName(j);
                    strBindFldName = ppAliasSet.GetBindField(strETFldName);
                    if(strBindFldName == "")
                     continue;

                    bHasBind ++;

                   //查找绑定字段在该hashtable中的下标
                    for(int iiIdx=0;iiIdx<myReader.FieldCount;iiIdx++)
                    {
                      if( string.Compare(myReader.GetName(iiIdx),strBindFldName,true) == 0)
                      {
                        hashFlds.Add(strETFldName, iiIdx);
                        break;
                      }
                      }
                      }
                       //如果没有绑定，则将字段下标此时清除
                       if(bHasBind <= 0)
                       hashFlds.Clear();
                       // As in the ETSet reader overloads, the mode depends on how many bound
                       // columns exist in this reader, not on how many aliases are bound.
                       bHasBind = hashFlds.Count;

                       //开始对ETSet进行绑定
                       try
                        {                                 
               
                          //如果绑定了字段则只对字段重新赋值
                        if(bHasBind > 0)
                       {
                       System.Collections.IDictionaryEnumerator myEnumerator = hashFlds.GetEnumerator();
                       string strName = "";
                       int iiValue = -1;
                       while ( myEnumerator.MoveNext() )
                        {

                       strName = myEnumerator.Key.ToString();
                       if(strName == "" || strName == null)
                       continue;
                      
                      iiValue = Convert.ToInt32(myEnumerator.Value);
                      if(myReader.IsDBNull(iiValue))
                      continue;

                      try
                      {
                      string tmpValue = myReader.GetValue(iiValue).ToString();
                      ppAliasSet.SetAliasValue(strName, tmpValue);
                     }
                     catch(Exception e)
                     {
                     m_strLastError = e.Message;
                     }
                     }
                     }
                     //如果没有绑定，则按照字段的顺序和依次赋值
                     else
                     {
                     string newValue = "";
                     string fieldName = "";
                     for(int i=0;i<myReader.FieldCount;i++)
                     {
                     fieldName = myReader.GetName(i);
                     if(myReader.IsDBNull(i))
                     continue;

                      try
                      {
                        newValue = myReader.GetValue(i).ToString();
                      }

                      catch(Exception e)
                      {
                       newValue = "";
                       m_strLastError = e.Message;
                      }
                      ppAliasSet.SetAliasValue(fieldName, newValue);
                      }
                      }
                      }
                      catch(Exception e)
                     {
                      m_strLastError = e.Message;
                      hashFlds.Clear();
                      return false;
                      }
                      // Closes the reader after success even though any later rows were never
                      // read.
                      myReader.Close();
                      hashFlds.Clear();
                      return true;
                     }
                            
            /// <summary>
            /// Repeats the SqlDataReader alias overload for an OleDbDataReader: one row is read,
            /// and the reader is closed only on success.
            /// </summary>
            public bool BindAliasSet(System.Data.OleDb.OleDbDataReader myReader)
            {
                   //检查入口参数
                  if(myReader.IsClosed)
                   return false;

                  if(!myReader.HasRows)
                   return false;

                   AliasSet ppAliasSet = GetAliasSet();
                   if(ppAliasSet == null)
                   return false;

                   if(!myReader.Read())
                   return false;

                    //创建记录集对象的字段集合
                    System.Collections.Hashtable hashFlds =new System.Collections.Hashtable();

                    //检查对象ETSet中的字段是否进行了绑定
                    //bHasBind==0：字段没有绑定
                    //bHasBind>=1：至少一个字段被绑定
                    int bHasBind=0;
                    string strETFldName="";
                    string strBindFldName="";
                    for(int j=0;j<ppAliasSet.GetAliasCount();j++)
                    {
                    strETFldName = ppAliasSet.GetAliasName(j);
                    strBindFldName = ppAliasSet.GetBindField(strETFldName);
                    if(strBindFldName == "")
                    continue;

                    bHasBind ++;

                    //查找绑定字段在该hashtable中的下标
                    for(int iiIdx=0;iiIdx<myReader.FieldCount;iiIdx++)
                    {
                    if( string.Compare(myReader.GetName(iiIdx),strBindFldName,true) == 0)
                     {
                     hashFlds.Add(strETFldName, iiIdx);
                    break;
                    }
                    }

                    }
                    //如果没有绑定，则将字段下标此时清除
                    if(bHasBind <= 0)
                    hashFlds.Clear();
                    // A count of zero, with no bindings or no bound column present in this reader,
                    // copies every non-null column by name.
                    bHasBind = hashFlds.Count;

                    //开始对ETSet进行绑定
                    try
                    {                                 
               
                    //如果绑定了字段则只对字段重新赋值
                    if(bHasBind > 0)
                     {
                     System.Collections.IDictionaryEnumerator myEnumerator = hashFlds.GetEnumerator();
                     string strName = "";
                     int iiValue = -1;
                     while ( myEnumerator.MoveNext() )
                     {

                       strName = myEnumerator.Key.ToString();
                       if(strName == "" || strName == null)
                       continue;
                      
                      iiValue = Convert.ToInt32(myEnumerator.Value);
                      if(myReader.IsDBNull(iiValue))
                      continue;

                      try
                      {
                      string tmpValue = myReader.GetValue(iiValue).ToString();
                      ppAliasSet.SetAliasValue(strName, tmpValue);
                     }
                     catch(Exception e)
                     {
                     m_strLastError = e.Message;
                     }
                     }
                     }
                     //如果没有绑定，则按照字段的顺序和依次赋值
                     else
                     {
                     string newValue = "";
                     string fieldName = "";
                     for(int i=0;i<myReader.FieldCount;i++)
                     {
                     fieldName = myReader.GetName(i);
                     if(myReader.IsDBNull(i))
                     continue;

                      try
                      {
                        newValue = myReader.GetValue(i).ToString();
                      }

                      catch(Exception e)
                      {
                       newValue = "";
                       m_strLastError = e.Message;
                      }
                      ppAliasSet.SetAliasValue(fieldName, newValue);
                      }
                      }
                      }
                      catch(Exception e)
                     {
                      m_strLastError = e.Message;
                      hashFlds.Clear();
                      return false;
                      }
                      myReader.Close();
                      hashFlds.Clear();
                      return true;
                     }

	}
}
