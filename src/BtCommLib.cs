/*
 * Wraps the handheld communication library's USB, KProtocol and serial-port calls as static
 * helpers for the rest of the app. openUsb reads the current USB settings, closes the port and
 * reopens it with fixed flags, reads the settings again, then closes it and reopens it with the
 * first settings. listen, connect, disconnect and the two file transfers each make one KProtocol
 * call and return its code or a success flag. Errors go either to message boxes or to the shared
 * LogWriter log, and COMSend is a standalone send-and-receive exchange on COM1.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;
using SCAN.lib;

namespace SCAN
{
	class BtCommLib
	{
        /// <summary>
        /// Shared log instance; connect, disconnect and both file transfers write their error codes
        /// and exceptions here instead of showing them.
        /// </summary>
        static LogWriter logger = LogWriter.getInstance(); 
		//++++++++++++++++++++++++++++++++++++++++++++++++++
		//++ USB 通信
		//++++++++++++++++++++++++++++++++++++++++++++++++++
		public static void openUsb()
		{


			int	  ret;
			string msg			 = "";
			string str_status	 = "";

			// Holds the settings read before any change; the final btUSBOpen writes them back, so
			// the port ends in the state it started in.
			int   par1Flag		 = 0;
			uint  par1Function	 = 0;
			uint  par1Data		 = 0;

			uint  fnFlag;
			uint  storeFlag;

			// Second reading, taken while the port is open with flags 3 and 3; it only feeds the
			// message text.
			int   par2Flag		 = 0;
			uint  par2Function	 = 0;
			uint  par2Data		 = 0;

			try
			{
				//
				// btUSBGetSettingの呼び出し
				//
				ret = Bt.CommLib.Usb.btUSBGetSetting(
							ref par1Flag,
							ref par1Function,
							ref par1Data
							);

				// A failed first read returns at once, before any close, so the port is left as it
				// was.
				if( ret != 0 )
				{
					msg	= "btUSBGetSetting error ret[" + ret + "]";
					
					MessageBox.Show( msg, "Error");

					return;
				}

				// Flag values other than 1 and 0 leave the status text empty.
				if( par1Flag == 1 )
				{
					str_status	 = "Enable";
				}
				else if( par1Flag == 0 )
				{
					str_status	 = "Disable";
				}

				msg	 = "Enable/Disable:"	 +  str_status
						 + "\r\nFunction:"			 +  par1Function
						 + "\r\nPublic storage:"	 +  par1Data
						 + "\r\n" ;


				//
				// btUSBCloseの呼び出し
				//
				ret		 = Bt.CommLib.Usb.btUSBClose();

				// A failed close skips the temporary open and the second read, but the code still
				// goes on to the final close and reopen.
				if( ret != 0 )
				{
					msg	= "btUSBClose error ret[" + ret + "]";
					MessageBox.Show( msg, "Error");
				}
				else
				{
					//
					// btUSBOpenの呼び出し
					//
					fnFlag		 = 3;
					storeFlag	 = 3;

					ret			 = Bt.CommLib.Usb.btUSBOpen(
										fnFlag,
										storeFlag
										);

					if( ret != 0 )
					{
						msg	= "btUSBOpen error ret[" + ret + "]";
						
						MessageBox.Show( msg, "Error");
					}
					else
					{
						//
						// btUSBGetSettingの呼び出し
						//
						ret	 = Bt.CommLib.Usb.btUSBGetSetting(
									ref par2Flag,
									ref par2Function,
									ref par2Data
									);

						if( ret != 0 )
						{
							msg	= "btUSBGetSetting error ret[" + ret + "]";
							MessageBox.Show( msg, "Error");
						}
						else
						{
							if( par2Flag == 1 )
							{
								str_status	 = "Enable";
							}
							else if( par2Flag == 0 )
							{
								str_status	 = "Disable";
							}

							msg	 = "Enable/Disable:"	 +  str_status
									 + "\r\nFunction:"			 +  par2Function
									 + "\r\nPublic storage:"	 +  par2Data
									 + "\r\n" ;
						}
					}
				}


				//
				// btUSBCloseの呼び出し
				//
				ret	 =  Bt.CommLib.Usb.btUSBClose();

				// This close runs whether or not the temporary open succeeded.
				if( ret != 0 )
				{
					msg	= "btUSBClose error ret[" + ret + "]";
					MessageBox.Show( msg, "Error");
				}


				//
				// btUSBOpenの呼び出し
				//
				fnFlag		 = par1Function	;
				// Restores the function and storage values saved at the start; if the first read
				// gave 1 and 0, the port reopens with 1 and 0.
				storeFlag	 = par1Data		;

				ret			 = Bt.CommLib.Usb.btUSBOpen(
									fnFlag,
									storeFlag
									);


				// Only a failure here or in the first read returns early; other failures fall
				// through after their message box.
				if( ret != 0 )
				{
					msg	= "btUSBOpen error ret[" + ret + "]";
					MessageBox.Show( msg, "Error");

					return;
				}

			}
			catch( Exception ex )
			{
				// An exception from any library call ends the sequence, and only the exception
				// text is shown.
				MessageBox.Show(ex.Message);
			}


		}

		//
		// USBポート接続状況取得
		//
		public static int checkUsbStatus() {

			int  ret;
			string msg;
			string str_status="";

			// Starts at 0, so both a library error and an exception before the call fills it
			// report the not-connected value.
			int	  status		 = 0;

			try
			{
				//
				// btUSBGetConnectStatusの呼び出し
				//
				ret = Bt.CommLib.Usb.btUSBGetConnectStatus(ref status);

				// The error code is dropped; callers see 0, the same value as a real disconnected
				// state.
				if( ret != 0 )
				{
					msg	= "btUSBGetConnectStatus error ret[" + ret + "]";
					return 0;
				}

				// The library reports 1 when communication is possible and 0 when it is not; that
				// raw value is what the method returns.
				if( status == 0x01 )
				{
					str_status	 = "Communication is possible.";
				}
				else if( status == 0x00 )
				{
					str_status	 = "Communication is not possible.";
				}

				msg	 = str_status
						 + "\r\n" ;
			}
			catch( Exception ex )
			{
			}
			//
			// 通信接続状態
			//
			return status;

		}

		/// <summary>
		/// Returns the library code: 0 is success, anything else is the library's error code (-1
		/// when the call throws).
		/// </summary>
		public static int listen( string logFile) {

			int ret      = 0;

			// Passes 10 as the timeout and 8 as the interface, the same pair the other KProtocol
			// calls here use, and hands over the log file name in a StringBuilder.
			try {
		
				//
				// btCommListenの呼び出し
				//
				ret	 = Bt.CommLib.KProtocol.btCommListen(
												10,
												8,
												new System.Text.StringBuilder(logFile)
                                                );

 
				if( ret != 0 ) {
					return ret;
				}
			}
			catch( Exception ex ) {
				// Any exception is turned into -1, so callers can't tell it apart from a library
				// code of -1.
				ret = -1;
			}
			//
			// 通信接続状態
			//
			return ret;

		}

		/// <summary>
		/// Opens a KProtocol connection with the caller's timeout on interface 8 and returns the
		/// library code: 0 on success, or -1 if the call throws.
		/// </summary>
		public static int connect(uint timeout) {
			int ret = 0;
			string msg;

			try {
				//
				// btCommConnectの呼び出し
				//
				ret	 = Bt.CommLib.KProtocol.btCommConnect(
										timeout, 
										8
											 );

				// Errors are logged, not shown; a caught exception returns -1.
				if( ret != 0 ) {
					msg	 = "btCommConnect error ret[" + ret + "]";
                    logger.Log(msg);
					return ret;
				}
			} catch( Exception ex ) {
                logger.Log(ex.ToString()); 
				ret = -1;
			}
			//
			// 通信接続状態
			//
			return ret;
		}

		/// <summary>
		/// Mirrors connect for closing the KProtocol link, with the same interface, the same
		/// logging and the same return codes.
		/// </summary>
		public static int disconnect(uint timeout) {

			int ret = 0;
			string msg;

			try {
				//
				// btCommDisconnectの呼び出し
				//
				ret	 = Bt.CommLib.KProtocol.btCommDisconnect(
										timeout, 
										8
											 );

				if( ret != 0 ) {
					msg	 = "btCommDisconnect error ret[" + ret + "]";
                    logger.Log(msg);
					return ret;
				}

			} catch( Exception ex ) {
                logger.Log(ex.ToString()); 
				ret = -1;
			}
			//
			// 通信接続状態
			//
			return ret;

		}

		/// <summary>
		/// Fetches remote into local over KProtocol; it returns true only when btCommGetFile
		/// returns 0, and false on a library error or an exception, both of which are logged.
		/// </summary>
		public static bool downloadFile(string local, string remote) {
			bool result = false;

			StringBuilder sb_local	 = new StringBuilder(local);
			StringBuilder sb_remote	 = new StringBuilder(remote);
			try {
                logger.Log(String.Format("download file: local=>{0},remote=>{1}", local, remote));
				// The library takes the remote path first and the local path second here, the
				// reverse of btCommPutFile.
				int ret	 = Bt.CommLib.KProtocol.btCommGetFile(
											sb_remote, sb_local,
											10, 						// 通信タイムアウト値
											8							// 通信IF
											);
				if( ret != 0 ) {
                    logger.Log("btCommGetFile error ret[" + ret + "]");
					return false;
				}
				// Success is announced with a blocking message box, so the method does not return
				// until the user dismisses it.
				MessageBox.Show("file downloaded");
				result = true;
			} catch( Exception ex ) {
                logger.Log(ex.ToString()); 
			}
			return result;
		}
		/// <summary>
		/// Sends local to remote with the caller's overwrite and folder-creation choices and
		/// returns true only on a 0 code; unlike downloadFile, success is only logged, not shown.
		/// </summary>
		public static bool uploadFile(string local, string remote, bool overWrite, bool createFolder ) {
			bool result = false;



			StringBuilder sb_local	 = new StringBuilder(local);
			StringBuilder sb_remote	 = new StringBuilder(remote);

			try {
                logger.Log(String.Format("upload file: local=>{0},remote=>{1},overWrite=>{2},createFolder=>{3}", local, remote, overWrite, createFolder));
				int ret	 = Bt.CommLib.KProtocol.btCommPutFile(
											sb_local, sb_remote,
											overWrite,			// ファイル上書き  false:不可
																//                 true:可
											createFolder,		// フォルダ作成    false:不可
																//                 true:可
											10,					// タイムアウト値
											8					// 通信IF
											);
				if( ret != 0 ) {
                    logger.Log("btCommPutFile error ret[" + ret + "]");
					return result;
				}
                logger.Log("file uploaded");
				result = true;
			} catch( Exception ex ) {
                logger.Log(ex.ToString()); 
			}


			return result;

		}

		/// <summary>
		/// Opens COM1 at 9600 baud with 8 data bits, no parity and one stop bit, sends a fixed
		/// greeting, waits for the user, then reads back whatever has arrived.
		/// </summary>
		public static void COMSend() {

			string msg;
			SerialPort sp = new SerialPort();
			
			try {
				// シリアルポートのオブジェクト作成
				sp.PortName			 = "COM1";		// ポート指定とオーバーライド
				sp.BaudRate			 = 9600;		// 通信速度9600bps
				sp.Parity			 = Parity.None;	// パリティなし
				sp.DataBits			 = 8;			// データ長8bit
				sp.StopBits			 = StopBits.One;// 1ストップビット
				// ポートオープン
				sp.Open();

				// The text is encoded with code page 932 in both directions, so sending and
				// reading use the same byte mapping.
				string sendMsg			 = "Hello!!";
										   
				// 送信データ(Hello!!)
				byte[] send_data		 = System.Text.Encoding.GetEncoding(932).GetBytes(sendMsg);
				// シリアルポートに送信
				sp.Write(send_data, 0, send_data.GetLength(0));
			
				msg	 = "Data to transmit:" + sendMsg 
						+ "\r\nInput data with serial port communication terminal and then press OK.";
				// This modal box is the pause that gives the terminal time to send data before the
				// read.
				MessageBox.Show(msg, "Virtual COM communication");
			
				// 受信
				byte[] receive_data		 = new byte[sp.BytesToRead];
				// The buffer is sized from BytesToRead when the dialog closes, so only bytes
				// already received are read; if nothing was typed, the array is empty and the
				// message shows no data.
				sp.Read(receive_data, 0, receive_data.GetLength(0));
				msg	 = "Received data:" + System.Text.Encoding.GetEncoding(932).GetString(receive_data, 0, receive_data.Length);
				MessageBox.Show(msg, "Virtual COM communication");
			
				// ポートクローズ
				sp.Close();
			}
			catch( Exception ex ) {
			}
		}

    }

}
