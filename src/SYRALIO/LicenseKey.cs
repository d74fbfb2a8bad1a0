/*
 * Builds and checks machine-bound license strings over a 36-character alphabet of digits and
 * uppercase letters. GetSerialCode wraps the products code around this machine's adapter address,
 * shifts each character by a digit taken from the current minute, then reverses the text and swaps
 * its halves, framing the result with that digit in front and a parity character at the end.
 * GetKey, GetOptionKey and GetOfflineCode first undo the serial held in SerialCode to recover the
 * address, then encode an expiration year-month, or the address alone, in a similar way.
 * CheckSerialCode, CheckKey and CheckOptionKey run those steps backwards and compare the pieces.
 * State is shared through the properties: SerialCode, ProductsCode, Shift and ExpirationDate feed
 * these methods, and several of them overwrite MacAddress, Shift or ExpirationDate.
 * GetMacAddress() falls back to OfflineCode when no adapter address is found and no network is
 * available.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;

namespace SYRALIO
{
    /// <summary>
    /// LicenseKey の概要の説明です。
    /// </summary>
    /// 
    public class LicenseKey
    {
        /// <summary>
        /// Filled by GetKey, GetOptionKey and CheckKey from the decoded address; GetMacAddress()
        /// does not read it.
        /// </summary>
        private string              m_MacAddress;

        /// <summary>
        /// The 36-character alphabet built by Initialize. GetShift and GetCheckSum work on a
        /// character's index in it.
        /// </summary>
        private char[]              m_C = null;
        private string              m_ProductsCode = String.Empty;
        private string              m_SerialCode = String.Empty;
        /// <summary>
        /// Expected as 13 characters, as made by GetOfflineCode. Read by GetMacAddress() only when
        /// no adapter address is found and no network is available.
        /// </summary>
        private string              m_OfflineCode = String.Empty;

        /// <summary>
        /// Kept until CheckKey or CheckOptionKey succeeds, which replace it with the last day of
        /// the decoded month.
        /// </summary>
        private DateTime            m_ExpirationDate = new DateTime(2000,1,1);
        /// <summary>
        /// Extra shift used in keys. GetOptionKey and CheckOptionKey overwrite it from the option
        /// code.
        /// </summary>
        private int                 m_Shift = 0;

        /// <summary>
        /// Fixed shift used to encode the offline code and again, negated, to decode it in
        /// GetMacAddress().
        /// </summary>
        private int                 m_OfflineShift = 0x1C;    // = 28

		public LicenseKey()
		{
            // 48ビット変換表の初期化
            Initialize();
		}
        //--------------- Properties --------------

        public string ProductsCode
        {
            get{return m_ProductsCode;}
            set{m_ProductsCode = value;}
        }
        public string SerialCode
        {
            get{return m_SerialCode;}
            set{m_SerialCode = value;}
        }
        public string OfflineCode
        {
            get{return m_OfflineCode;}
            set{m_OfflineCode = value;}
        }
        public string MacAddress
        {
            get{return m_MacAddress;}
            set{m_MacAddress = value;}
        }
        public DateTime ExpirationDate
        {
            get{return m_ExpirationDate;}
            set{m_ExpirationDate = value;}
        }
        public int Shift
        {
            get{return m_Shift;}
            set{m_Shift = value;}
        }

        //--------------- Methods ----------------
        /// <summary>
        /// シリアルコードを生成する
        /// </summary>
        /// <returns>シリアルコード</returns>
        public string GetSerialCode()
        {
            try
            {
                // ﾏｯｸｱﾄﾞﾚｽを取得する
                string macAddress = GetMacAddress();
                string s;
                // An empty address means neither an adapter nor a valid offline code gave one.
                if(macAddress == String.Empty)
                {
                    s = "LANｱﾀﾞﾌﾟﾀが見つかりません。本ｱﾌﾟﾘｹｰｼｮﾝはLAN環境を必要とするため、\nｱﾌﾟﾘｹｰｼｮﾝを起動できません。";

                    throw new System.ApplicationException(s);
                } 

                // 分の値で、シフト値を決める
                s = DateTime.Now.Minute.ToString("00").Substring(1);
                // s holds the last digit of the current minute, e.g. minute 37 gives "7" and shift
                // 7. A minute ending in 0 gives "0" and shift 10, so shifts run from 1 to 10. The
                // digit in s becomes the serial's first character, which the decoders read back.
                int sv = Convert.ToInt32(s);
                if(sv == 0)   sv = 10;

                // ﾏｯｸｱﾄﾞﾚｽのﾁｪｯｸｻﾑを取得
                string checkSum = GetCheckSum(macAddress);

                // ProductsCodeを分解
                string ci = m_ProductsCode.Substring(0 , 3);
                // The code is split after its third character so that the address sits between its
                // parts. Decoders take three characters off each end, so a six-character products
                // code round-trips.
                string cf = m_ProductsCode.Substring(3);

                // ProductsCode + ﾏｯｸｱﾄﾞﾚｽ で12文字作る
                string mi = ci + macAddress + cf;

                // Each character moves sv places along the alphabet; characters outside it turn
                // into '-'.
                char[] prmArray =  mi.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],sv);
                }
                string mis = new string(prmArray);

                string miss = GetReverse(mis);
                // Reverse, then swap. Decoders apply swap, then reverse, and each step is its own
                // inverse.
                string missw = GetSwap(miss);

                // Layout is shift digit, encoded body, then check character. A six-character
                // products code with a twelve-character address gives a 20-character serial.
                return s + missw + checkSum;
            }
            catch(Exception exc)
            {
                // Only the message is kept; the original exception type is replaced.
                throw new ApplicationException(exc.Message);
            }
        }

        /// <summary>
        /// Makes a key from SerialCode, ProductsCode, ExpirationDate and Shift; CheckKey reverses
        /// it.
        /// </summary>
        public string GetKey()
        {
            try
            {
                #region --- シリアルコードチェック ---
                // Decodes the serial as GetMacAddress(string) does, keeping its check character
                // for the end of the key.
                string sv = m_SerialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;

                string serialCheck = m_SerialCode.Substring(m_SerialCode.Length - 1);
                string s = m_SerialCode.Substring(1,m_SerialCode.Length - 2);

                s = GetSwap(s);
                s = GetReverse(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],-shiftValue);
                }
                s = new string(prmArray);
                // Drops the products code's three characters at each end, leaving the address, and
                // stores it in MacAddress.
                m_MacAddress = s.Substring(3,s.Length-6);
                #endregion

                #region --- キー作成 ---
                string b = "1";
                // The year-month digits, e.g. "202503", are split into "202" and "503" below.
                string pihIV = m_ExpirationDate.ToString("yyyyMM");
                // Odd years: the first three date digits lead with the code's first half, and the
                // last three follow with its second half. For code ABCDEF and "202503" this gives
                // "202ABC" and "503DEF".
                string pihC = pihIV.Substring(0,3) + m_ProductsCode.Substring(0,3);
                string pihD = pihIV.Substring(3) + m_ProductsCode.Substring(3);
                int shift = m_Shift;

                // Even years put the last three date digits and the code's second half in front,
                // set the leading flag to "0" and add the serial's digit to the shift. CheckKey
                // reads the flag to pick the same shift and halves.
                if(m_ExpirationDate.Year%2==0)
                {
                    b = "0";
                    pihC = pihIV.Substring(3) + m_ProductsCode.Substring(3);
                    pihD = pihIV.Substring(0,3) + m_ProductsCode.Substring(0,3);
                    shift = m_Shift + shiftValue;
                }

                // The date-and-code halves frame the address. GetShift wraps only once, so the
                // total shift must lie between -36 and 36.
                string ss = pihC + m_MacAddress + pihD;
                prmArray =  ss.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],shift);
                }
                string sss = new string(prmArray);
                string ssw = GetReverse(sss);
                string sswr = GetSwap(ssw);
                #endregion

                // The check character is copied from the serial, so it is the parity of the
                // address the serial was made with.
                return b + sswr + serialCheck;
            }


            catch(Exception exc)
            {
                throw new ApplicationException(exc.Message);
            }

        }
        /// <summary>
        /// The option code is read here as follows: characters 3 to 5 are an extended products
        /// code, character 6 picks the final scrambling, and the rest is a decimal shift that
        /// overwrites Shift. For example, "XXXEEE212" gives ext "EEE", kind "2" and shift 12.
        /// </summary>
        public string GetOptionKey(string optionCode)
        {
            try
            {
                #region --- オプション情報取得 ---
                string extProductsCode = optionCode.Substring(3,3);
                string optionCalcKind = optionCode.Substring(6,1);
                m_Shift = Convert.ToInt32(optionCode.Substring(7));
                #endregion


                #region --- シリアルコードからマックアドレスを取得 ---
                // Same serial decoding as GetKey; the address is stored in MacAddress.
                string sv = m_SerialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;
                string serialCheck = m_SerialCode.Substring(m_SerialCode.Length - 1);
                string s = m_SerialCode.Substring(1,m_SerialCode.Length - 2);

                s = GetSwap(s);
                s = GetReverse(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],-shiftValue);
                }
                s = new string(prmArray);
                m_MacAddress = s.Substring(3,s.Length-6);
                #endregion

                #region --- マックアドレスから1文字おきにピックアップ（半分）---
                // Keeps half the address: even positions when the serial's digit is even, odd
                // positions otherwise, so a twelve-character address yields six characters. A
                // digit of "0" counts as even.
                prmArray = m_MacAddress.ToCharArray();
                System.Text.StringBuilder macSb = new System.Text.StringBuilder();
                for(int i = 0 ; i < prmArray.Length ; i++)
                {
                    if( Convert.ToInt32(sv) % 2 == 0 )
                    {
                        if(i % 2 == 0)   macSb.Append(prmArray[i]);
                    }
                    else
                    {
                        if(i % 2 != 0)   macSb.Append(prmArray[i]);
                    }
                }
                string macAddress = macSb.ToString();
                #endregion


                #region --- キー作成 ---
                string pihIV = m_ExpirationDate.ToString("yyyyMM");
                // Three date digits, the three-character extension, then the other three date
                // digits. The half address is split around this nine-character block.
                string pihM = pihIV.Substring(0,3) + extProductsCode + pihIV.Substring(3);
                string pihC = macAddress.Substring(0,3) + pihM + macAddress.Substring(3);
                // Flag and shift are chosen opposite to GetKey: odd years get "0" and Shift plus
                // the serial's digit, even years get "1" and Shift alone. CheckOptionKey reads the
                // flag the same way CheckKey does.
                string b = "0";
                int shift = m_Shift + shiftValue;

                if(m_ExpirationDate.Year%2==0)
                {
                    b = "1";
                    shift = m_Shift;
                }

                prmArray =  pihC.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],shift);
                }

                string ss = new string(prmArray);
                // Kind 1 swaps, 2 reverses, and 3 does both, swap first; any other value leaves
                // the shifted text as is. CheckOptionKey undoes these in the opposite order.
                if(optionCalcKind == "1" || optionCalcKind == "3" ) ss = GetSwap(ss);
                if(optionCalcKind == "2" || optionCalcKind == "3" ) ss = GetReverse(ss);
                #endregion 

                return b + ss + serialCheck;
            }
            catch(Exception exc)
            {
                throw new ApplicationException(exc.Message);
            }
        }

        /// <summary>
        /// オフラインコードを生成する。
        /// </summary>
        /// <returns></returns>
        public string GetOfflineCode()
        {
            // macAddress取得
            string macAddress = GetMacAddress(m_SerialCode);

            // macAddressからチェックコード取得
            string checkCode = GetCheckSum(macAddress);


            // macAddress + checkCode
            char[] prmArray =  macAddress.ToCharArray();
            // Shifts the address decoded from SerialCode by the fixed offline shift;
            // GetMacAddress() undoes this with the negative shift.
            for(int i = 0 ; i < prmArray.Length ; i ++)
            {
                prmArray[i] = GetShift(prmArray[i],m_OfflineShift);
            }
            string s = new string(prmArray);

            s = GetSwap(s);

            // Here the check character leads, unlike in serials and keys. A twelve-character
            // address gives the 13 characters GetMacAddress() expects.
            s = checkCode + s;

            return s;
        }

        /// <summary>
        /// Accepts serialCode when its last character is the parity of the decoded address and the
        /// three characters at each end form ProductsCode. Any exception, such as a too-short
        /// string or a non-digit first character, yields false.
        /// </summary>
        public bool CheckSerialCode(string serialCode)
        {
            try
            {
                string sv = serialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;

                string serialCheck = serialCode.Substring(serialCode.Length - 1);
                string s = serialCode.Substring(1,serialCode.Length - 2);
                s = GetSwap(s);
                s = GetReverse(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],-shiftValue);
                }
                s = new string(prmArray);

                // ProductsCode
                string productsCode = s.Substring(0,3) + s.Substring(s.Length - 3);
                // MacAddress
                string macAddress = s.Substring(3,s.Length-6);

                if(serialCheck != GetCheckSum(macAddress))   return false;
                if(productsCode != m_ProductsCode)   return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Validates a GetKey result. It decodes the key using SerialCode's digit and Shift, checks
        /// the parity character, this machine's current address and ProductsCode, then reads the
        /// expiration.
        /// </summary>
        public bool CheckKey(string key)
        {
            try
            {
                string arg = m_SerialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(arg);
                if(shiftValue == 0) shiftValue = 10;

                string kindKey = key.Substring(0,1);
                int shift = m_Shift ;
                // A leading "0" marks an even-year key, which GetKey built with Shift plus the
                // serial's digit.
                if(kindKey == "0") shift = m_Shift + shiftValue;

                string keyCheck = key.Substring(key.Length - 1);
                string s = key.Substring(1,key.Length-2);
                string ss = GetSwap(s);
                string sss = GetReverse(ss);
                char[] prmArray =  sss.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                    prmArray[i] = GetShift(prmArray[i],-shift);
 
                s = new string(prmArray);

                // The body is six date-and-code characters, then the address, then six more.
                string h = s.Substring(0,6);
                string t = s.Substring(s.Length - 6);
                string m = s.Substring(6,s.Length-12);

                // ProductsCode
                string productsCode = h.Substring(0,3) + t.Substring(0,3);
                // Despite its name, productsCode collects the six date digits and pidKey the
                // products code. For example, h "202ABC" and t "503DEF" give "202503" and
                // "ABCDEF". For flag "0" the halves are taken from t first.
                string pidKey = h.Substring(3) + t.Substring(3);
                if(kindKey == "0")
                {
                    productsCode = t.Substring(0,3) + h.Substring(0,3);
                    pidKey = t.Substring(3) + h.Substring(3);
                }

                if(keyCheck != GetCheckSum(m))   return false;
                // The decoded address must equal the one this machine reports now.
                if(m != GetMacAddress())   return false;
                if(pidKey != m_ProductsCode)   return false;

                // ExpirationDate
                int pYear = 0;
                int pMonth = 0;

                // Needs digits only, with the year from the first four and the month from the last
                // two. Years outside 2000 to 2100 or months outside 1 to 12 fail.
                if(Microsoft.VisualBasic.Information.IsNumeric(productsCode))
                {
                    pYear = Convert.ToInt32(productsCode.Substring(0,4));
                    pMonth = Convert.ToInt32(productsCode.Substring(4));

                    if(pYear < 2000 || pYear > 2100 || pMonth < 1 || pMonth > 12) return false;
                }
                else
                    return false;

                m_MacAddress = m;
                // The first of the decoded month is moved forward one month and back one day,
                // landing on that month's last day.
                m_ExpirationDate = new DateTime(pYear,pMonth,1);
                m_ExpirationDate = m_ExpirationDate.AddMonths(1);
                m_ExpirationDate = m_ExpirationDate.AddDays(-1);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Validates a GetOptionKey result. It reads the option code as GetOptionKey does, which
        /// overwrites Shift, undoes the scrambling in reverse order, and compares the pieces with
        /// this machine's current address.
        /// </summary>
        public bool CheckOptionKey( string optionCode , string key)
        {
            try
            {
                #region --- オプション情報取得 ---
                string extProductsCode = optionCode.Substring(3,3);
                string optionCalcKind = optionCode.Substring(6,1);
                m_Shift = Convert.ToInt32(optionCode.Substring(7));
                #endregion

                #region --- シリアルコードからキー復元 ---
                string sv = m_SerialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;

                string kindKey = key.Substring(0,1);
                int shift = m_Shift ;
                if(kindKey == "0") shift = m_Shift + shiftValue;

                string keyCheck = key.Substring(key.Length - 1);
                string s = key.Substring(1,key.Length-2);
                // Reverse before swap, undoing GetOptionKey's swap-then-reverse.
                if(optionCalcKind == "2" || optionCalcKind == "3" ) s = GetReverse(s);
                if(optionCalcKind == "1" || optionCalcKind == "3" ) s = GetSwap(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                    prmArray[i] = GetShift(prmArray[i],-shift);
 
                s = new string(prmArray);


                // The nine-character date-and-extension block follows the three leading address
                // characters, and t rejoins the three characters at each end into the half
                // address.
                string h = s.Substring(3,9);
                string t = s.Substring(0,3) + s.Substring(s.Length - 3);


                // The date digits come from either end of the block; extPC is its middle three
                // characters.
                string productsCode = h.Substring(0,3) + h.Substring(h.Length - 3);
                string extPC = h.Substring(3,3);
                #endregion

                #region --- マックアドレスから1文字おきにピックアップ ---
                prmArray = GetMacAddress().ToCharArray();
                System.Text.StringBuilder macSb = new System.Text.StringBuilder();
                for(int i = 0 ; i < prmArray.Length ; i++)
                {
                    if( Convert.ToInt32(sv) % 2 == 0 )
                    {
                        if(i % 2 == 0)   macSb.Append(prmArray[i]);
                    }
                    else
                    {
                        if(i % 2 != 0)   macSb.Append(prmArray[i]);
                    }
                }
                #endregion

                // The check character must be the parity of the current full address, and the half
                // picked from it must match the half in the key.
                if(keyCheck != GetCheckSum(GetMacAddress()))   return false;
                if(macSb.ToString() != t)   return false;
                if(extPC != extProductsCode)   return false;

                // ExpirationDate
                int pYear = 0;
                int pMonth = 0;

                if(Microsoft.VisualBasic.Information.IsNumeric(productsCode))
                {
                    pYear = Convert.ToInt32(productsCode.Substring(0,4));
                    pMonth = Convert.ToInt32(productsCode.Substring(4));

                    if(pYear < 2000 || pYear > 2100 || pMonth < 1 || pMonth > 12) return false;
                }
                else
                    return false;

                // Same last-day-of-month rule as CheckKey; MacAddress is not updated here.
                m_ExpirationDate = new DateTime(pYear,pMonth,1);
                m_ExpirationDate = m_ExpirationDate.AddMonths(1);
                m_ExpirationDate = m_ExpirationDate.AddDays(-1);


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the three characters at each end of a decoded serial, or string.Empty if
        /// decoding throws.
        /// </summary>
        public string GetProductsCode(string sc)
        {
            try
            {
                string sv = sc.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;

                string serialCheck = sc.Substring(sc.Length - 1);
                string s = sc.Substring(1,sc.Length - 2);
                s = GetSwap(s);
                s = GetReverse(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],-shiftValue);
                }
                s = new string(prmArray);

                // ProductsCode
                string productsCode = s.Substring(0,3) + s.Substring(s.Length - 3);

                return  productsCode;
            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Reads the address through WMI from adapters with IP enabled; if several report one, the
        /// last one listed wins. Colons are removed and letters uppercased, so "aa:bb" style text
        /// becomes "AABB". Any exception returns string.Empty.
        /// </summary>
        public string GetMacAddress()
        {
            try
            {
                string s = "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled=TRUE";
                System.Management.ManagementObjectSearcher  nics = new System.Management.ManagementObjectSearcher(s);
                string macAddress = string.Empty;

                foreach (System.Management.ManagementObject nic in nics.Get())
                {
                    if (nic["MACAddress"] != null)
                        macAddress = nic["MACAddress"].ToString();
                }

                macAddress = macAddress.Replace(":",string.Empty).ToUpper();

                // ↓ 何が何でも”12桁”作ること
                if(macAddress == string.Empty)
                {
                    // オフライン化
                    if(!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                    {
                        // Only a 13-character code is tried. Its first character is the check, and
                        // the other twelve are swapped back and unshifted. The result is used only
                        // if its parity matches.
                        if(m_OfflineCode.Length == 13)
                        {
                            s = m_OfflineCode;
                            string checkCode = s.Substring(0,1);
                            s = s.Substring(1);
                            s = GetSwap(s);

                            char[] prmArray =  s.ToCharArray();
                            for(int i = 0 ; i < prmArray.Length ; i ++)
                            {
                                prmArray[i] = GetShift(prmArray[i],-m_OfflineShift);
                            }
                            s = new string(prmArray);

                            if(GetCheckSum(s) == checkCode)  macAddress = s;
                        }
                    }
                }

                return macAddress;
            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Decodes a serial without checking it and returns what lies between the products code's
        /// three-character ends; returns string.Empty on any exception.
        /// </summary>
        public string GetMacAddress(string serialCode)
        {
            try
            {
                string sv = serialCode.Substring(0,1);
                int shiftValue = Convert.ToInt32(sv);
                if(shiftValue == 0) shiftValue = 10;
                string s = serialCode.Substring(1,serialCode.Length - 2);
                s = GetSwap(s);
                s = GetReverse(s);
                char[] prmArray =  s.ToCharArray();
                for(int i = 0 ; i < prmArray.Length ; i ++)
                {
                    prmArray[i] = GetShift(prmArray[i],-shiftValue);
                }
                s = new string(prmArray);

                // MacAddress
                return s.Substring(3,s.Length-6);
            }
            catch
            {
                return string.Empty;
            }
        }

        //---------------  Private ----------------
        #region private methods

        private void Initialize()
        {
            // Index order, 0-9 then A-Z, sets both the shift arithmetic and the checksum weights,
            // so every encoder and decoder depends on it.
            this.m_C = new char[36];
            this.m_C[0] = '0';
            this.m_C[1] = '1';
            this.m_C[2] = '2';
            this.m_C[3] = '3';
            this.m_C[4] = '4';
            this.m_C[5] = '5';
            this.m_C[6] = '6';
            this.m_C[7] = '7';
            this.m_C[8] = '8';
            this.m_C[9] = '9';
            this.m_C[10] = 'A';
            this.m_C[11] = 'B';
            this.m_C[12] = 'C';
            this.m_C[13] = 'D';
            this.m_C[14] = 'E';
            this.m_C[15] = 'F';
            this.m_C[16] = 'G';
            this.m_C[17] = 'H';
            this.m_C[18] = 'I';
            this.m_C[19] = 'J';
            this.m_C[20] = 'K';
            this.m_C[21] = 'L';
            this.m_C[22] = 'M';
            this.m_C[23] = 'N';
            this.m_C[24] = 'O';
            this.m_C[25] = 'P';
            this.m_C[26] = 'Q';
            this.m_C[27] = 'R';
            this.m_C[28] = 'S';
            this.m_C[29] = 'T';
            this.m_C[30] = 'U';
            this.m_C[31] = 'V';
            this.m_C[32] = 'W';
            this.m_C[33] = 'X';
            this.m_C[34] = 'Y';
            this.m_C[35] = 'Z';
        }
        // 48ビットチェックSUM取得
        private string GetCheckSum(string s)
        {
            // Adds each character's alphabet index, with characters outside the alphabet adding
            // nothing, and returns "1" for an odd total and "0" for an even one. For example, "A1"
            // gives 10 + 1 = 11, so the result is "1".
            int sum = 0;
            s = s.ToUpper();
            char[] t = s.ToCharArray();
            for(int i = 0 ; i <t.Length;i++)
            {
                for(int j = 0 ; j < this.m_C.Length ; j++)
                {
                    if(t[i]==this.m_C[j])
                    {
                        sum = sum + j;
                        break;
                    }
                }
            }
            if(sum%2!=0) return "1";
            else return "0";
        }
        private char GetShift(char c , int n)
        {
            // Moves c n places with one wrap each way, e.g. 'Z' (35) shifted by 3 gives 38 - 36 =
            // 2, which is '2'. n must lie in -36..36 for the result to land inside the table. A
            // character not in the table returns '-'.
            for(int i = 0 ; i < this.m_C.Length ; i++)
            {
                if(c==this.m_C[i])
                {
                    int r = i + n;
                    if( r < 0 ) r = r + this.m_C.Length;
                    if( r > this.m_C.Length-1 ) r = r - this.m_C.Length;
                    return this.m_C[r];
                }
            }
            return '-';
        }

        private string GetReverse(string s)
        {
            // Reverses the character order; applying it twice restores the input.
            char[] ch = s.ToCharArray();
            char[] r = new char[ch.Length];

            for(int i = 0 ; i < r.Length ; i++)
            {
                r[i] = ch[ch.Length - 1 - i];
            }

            return new string(r);
        }

        private string GetSwap(string s)
        {
            // Exchanges the halves and keeps a middle character in place for odd lengths, e.g.
            // "ABCDE" becomes "DE" + "C" + "AB" = "DECAB". Applying it twice restores the input,
            // which the decoders rely on.
            int n = s.Length/2;
            string s1 = s.Substring(0,n);
            string s2 = String.Empty;
            string s3 = s.Substring(n);

            if(s.Length % 2 != 0)
            {
                s2 = s.Substring(n,1);
                s3 = s.Substring(n+1);
            }
            return s3 + s2 + s1;
        }
        #endregion
    }
}
