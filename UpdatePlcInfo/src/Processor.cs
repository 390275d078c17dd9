/*
 * Runs one update or removal against a language's driver database. DriverAccessor loads a driver
 * DLL and reports its Property; PlcInfos edits the XML. DoUpdate creates the accessor, opens the
 * database with rebuild taken from the R option, reconciles first the maker and then the driver
 * entry, releases the driver and saves. Every path that gets an enabled accessor ends with
 * Terminate. The ProcessStatusCode result is NORMAL_END when nothing changed, UPDATE_END after an
 * edit, or an error code for a driver, XML or write failure.
 */
using System;
using System.Xml;

namespace UpdatePlcInfo
{
	/// <summary>
	/// プロトコルドライバ情報更新処理を行うクラス
	/// </summary>
	public class Processor
	{
		private WakeupParam _wakeupParam;
		private Logger _logger;
		private string _englishName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="logger">
		/// ロガー
		/// </param>
		/// <param name="wp">
		/// 起動パラメータ
		/// </param>
		public Processor(Logger logger, WakeupParam wp)
		{
			_logger = logger;
			_wakeupParam = wp;
			_englishName = string.Empty;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="logger">
		/// ロガー
		/// </param>
		/// <param name="wp">
		/// 起動パラメータ
		/// </param>
		/// <param name="englishName">
		/// プロトコルドライバ名(英語版)
		/// </param>
		public Processor(Logger logger, WakeupParam wp, string englishName)
		{
			_logger = logger;
			_wakeupParam = wp;
			_englishName = englishName;
		}

		/// <summary>
		/// 情報の更新を行う
		/// </summary>
		/// <param name="lang">
		/// 言語名
		/// </param>
		/// <param name="dllName">
		/// プロトコルドライバDLL名
		/// </param>
		/// <returns>
		/// 処理終了コード
		/// </returns>
		public ProcessStatusCode DoUpdate(string lang, string dllName)
		{
			ProcessStatusCode statusCode = ProcessStatusCode.NORMAL_END;

			// プロトコルドライバをインスタンス化する
			DriverAccessor driverAcc = new DriverAccessor(lang, _logger, _wakeupParam.ProtocolDir);
			// Without an enabled accessor, no database is opened and PLC_DRIVER_ERROR is returned.
			if ((driverAcc != null) && (driverAcc.Enabled == true))
			{
				// PlcInfosクラスのコンストラクタに渡すパラメータ
				bool rebuild = false;
				// The R key comes only from the -rebuild switch. It lets PlcInfos replace an
				// unreadable file instead of failing.
				if (_wakeupParam.Options.Contains("R"))
				{
					rebuild = true;
				}

				// Step.8 - [手順2] プロトコルドライバ情報DB更新処理
				PlcInfos dbAcc = new PlcInfos(_logger, _wakeupParam.ProtocolDir, lang, rebuild);

				// Null means the file exists but could not be loaded, and rebuild was not
				// requested.
				if (dbAcc.Document == null)
				{
					statusCode = ProcessStatusCode.XML_ERROR;
				}
				else
				{
					/*******************************************/
					/* プロトコルドライバ情報 更新処理(XMLの場合) */
					/*******************************************/
					uint error = driverAcc.Create(dllName);
					// A non-zero value is Create's error code, which is put into the error message
					// below.
					if (error == 0)		// エラーがなければ
					{
						// ドライバ情報を取得する
						Property prop = driverAcc.GetProperty(lang);
						// Finds the maker by id and name, or by id alone when that maker already
						// holds this PLCID, so a maker whose name has changed is still found.
						XmlNode maker = dbAcc.FindMakerNode(prop.MakerID, prop.MakerName, prop.PLCID);

						// [手順1]旧データ導出
						// [手順1-1]メーカー情報を取得する
						if (maker == null)
						{
							// The new maker is looked up again so that later steps work on the
							// node attached to the document.
							dbAcc.NewMaker(prop);
							maker = dbAcc.FindMakerNode(prop.MakerID, prop.MakerName);
							_logger.Put(string.Format(Resources.ConstValue.AddMakerEntry, prop.MakerID.ToString("X04"),
								prop.MakerName, lang));
						}

						// [手順1-2]・[手順2]メーカー情報処理
						if (dbAcc.IsMakerChange(maker, prop.MakerName))
						{
							statusCode = ProcessStatusCode.UPDATE_END;

							// Here the maker has more than one child node. This driver is taken
							// out and a new Maker carrying the new name is created, leaving the
							// old maker and its other children unchanged. With a single child, the
							// maker is renamed in place instead.
							if (maker.ChildNodes.Count > 1)
							{
								XmlNode driver = dbAcc.FindDriverNode(prop.MakerID, prop.DllName);
								maker.RemoveChild(driver);
								_logger.Put(string.Format(Resources.ConstValue.RemoveDriverEntry, prop.MakerID.ToString("X04"),
									prop.TypeID.ToString("X04"), prop.DllName, lang));

								dbAcc.NewMaker(prop);
								maker = dbAcc.FindMakerNode(prop.MakerID, prop.MakerName);
								_logger.Put(string.Format(Resources.ConstValue.AddMakerEntry, prop.MakerID.ToString("X04"),
									prop.MakerName, lang));
							}
							else
							{
								dbAcc.UpdateMaker(maker, prop.MakerName);
								_logger.Put(string.Format(Resources.ConstValue.UpdateMakerEntry, prop.MakerID.ToString("X04"),
									prop.MakerName, lang));
							}
						}

						// [手順1-3]旧データ導出 > ドライバ情報取得
						XmlNode driver2 = dbAcc.FindDriverNode(prop.MakerID, prop.DllName);

						// [手順2][手順3][手順4][手順5] ドライバ情報処理
						if (driver2 == null)	// DBに登録されていなければ
						{
							// Nothing in the database has this maker id and DLL name, so the
							// driver is added under the maker whose id and name match prop.
							statusCode = ProcessStatusCode.UPDATE_END;

							// 新規追加
							dbAcc.NewDriver(prop);
							_logger.Put(string.Format(Resources.ConstValue.AddDriverEntry, prop.MakerID.ToString("X04"),
								prop.TypeID.ToString("X04"), prop.DllName, lang));
						}
						else
						{
							// [手順1-4]メーカー名の取得
							XmlNode maker2 = driver2.ParentNode;
							// The name of the maker that currently holds the driver. It differs
							// from prop when the driver sits under a differently named maker with
							// the same id.
							string makerName = maker2.SelectSingleNode("@name").Value;

							// [手順3] メーカー名が違ったら、PLCIDが同じで、メーカーが違うことになる
							if (makerName.Equals(prop.MakerName) == false)
							{
								statusCode = ProcessStatusCode.UPDATE_END;

								// The driver is added under the maker that matches the new name,
								// and the old node is then detached. If the old maker is left with
								// no child nodes, it is removed.
								dbAcc.NewDriver(prop);
								_logger.Put(string.Format(Resources.ConstValue.AddDriverEntry, prop.MakerID.ToString("X04"),
									prop.TypeID.ToString("X04"), prop.DllName, lang));

								// メーカー要素からドライバ要素を削除する
								maker2.RemoveChild(driver2);
								if (maker2.ChildNodes.Count == 0)
								{
									// ドライバ要素がなくなったら削除する
									maker2.ParentNode.RemoveChild(maker2);
									_logger.Put(string.Format(Resources.ConstValue.RemoveMakerEntry, prop.MakerID.ToString("X04"),
										makerName, lang));
								}
							}
							// [手順4] ドライバ情報処理
							else if (dbAcc.UpdateDriver(prop))
							{
								statusCode = ProcessStatusCode.UPDATE_END;
								_logger.Put(string.Format(Resources.ConstValue.UpdateDriverEntry, prop.MakerID.ToString("X04"),
									prop.TypeID.ToString("X04"), prop.DllName, lang));
							}
							else
							{
								_logger.Put(string.Format(Resources.ConstValue.DontUpdateDriverEntry, prop.MakerID.ToString("X04"),
									prop.TypeID.ToString("X04"), prop.DllName, lang));
							}
						}

						// [プロトコルドライバインスタンスを解放する]
						driverAcc.Release();

						// [手順5]XML Documentをファイルに格納する
						if (dbAcc.Write() == false)
						{
							// A failed save replaces any earlier status with PROCESS_ERROR.
							System.Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, dbAcc.XmlFileName));
							_logger.Put(string.Format(Resources.ConstValue.ErrorTextFileDontWrite, dbAcc.XmlFileName));
							statusCode = ProcessStatusCode.PROCESS_ERROR;
						}
					}
					else
					{
						statusCode = ProcessStatusCode.PLC_DRIVER_ERROR;
						System.Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, error));
						_logger.Put(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, error));
					}
				}

				/* プロトコルドライバを終了する */
				driverAcc.Terminate();
			}
			else
			{
				statusCode = ProcessStatusCode.PLC_DRIVER_ERROR;
				System.Console.WriteLine(Resources.ConstValue.ErrorTextProtocolDriver);
				_logger.Put(Resources.ConstValue.ErrorTextProtocolDriver);
			}

			return statusCode;
		}

		/// <summary>
		/// 情報の削除を行う
		/// </summary>
		/// <param name="lang">
		/// 言語名
		/// </param>
		/// <param name="prop">
		/// プロトコルドライバプロパティ情報
		/// </param>
		/// <returns>
		/// 処理終了コード
		/// </returns>
		public ProcessStatusCode DoRemove(string lang, Property prop)
		{
			/* XML DBファイル更新処理 */
			PlcInfos dbAcc = new PlcInfos(_logger, _wakeupParam.ProtocolDir, lang, false);
			// Opened without rebuild, so an unreadable file yields XML_ERROR rather than an empty
			// database.
			if (dbAcc.Document == null)
			{
				return ProcessStatusCode.XML_ERROR;
			}

			/* 情報の削除をする */
			dbAcc.RemoveEntry(lang, prop);
			dbAcc.Write();

			return ProcessStatusCode.NORMAL_END;
		}
	}
}
