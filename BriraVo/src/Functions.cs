using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Security.Cryptography;

namespace BriraVo
{
    class Functions
    {
        public static System.Reflection.Assembly  _assembly = System.Reflection.Assembly.GetExecutingAssembly();

        /// <summary>
        /// Only the first process whose name starts with name is killed, and true is returned even
        /// when Kill throws. A prefix such as "rep" also matches "reports".
        /// </summary>
        public static bool FindAndKillProcess(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.ProcessName.StartsWith(name))
                {
                    try
                    {
                        clsProcess.Kill();
                    }catch{}
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// TTL is the wait in milliseconds. After it the call returns, and the process may still be
        /// running. Start and wait failures are swallowed, so the caller gets no sign of them.
        /// </summary>
        public static void Execute(string EXENAME, int TTL, string ARGS)
        {
            ProcessStartInfo psiOpt = new ProcessStartInfo();
            psiOpt.CreateNoWindow = false;
            psiOpt.WorkingDirectory = GlobalParams.AppPath;
            psiOpt.UseShellExecute = true;
            psiOpt.FileName = EXENAME;
            psiOpt.WindowStyle = ProcessWindowStyle.Hidden;
            psiOpt.Arguments = ARGS;
            try
            {
                using (Process exeProcess = Process.Start(psiOpt))
                {
                    exeProcess.WaitForExit(TTL);
                }
            } catch { }
        }

        /// <summary>
        /// STR must not be null. A string shorter than Max comes back whole.
        /// </summary>
        public static String Truncate(string STR, int Max)
        {
            return STR.Substring(0, Math.Min(STR.Length, Max));
        }

        public static long GetBraile(ref FileStream file)
        {
            string TMP = "";
            long _BC = 0;
            int POS;
            int LL = 32;

            POS = 0;
            for (int i = 9; i >= 0; i--)
            {
                // Each GetFileLine call rescans the file from the start, so one number costs
                // twenty scans.
                TMP = GetFileLine(ref file, LL).Substring(POS, 2);
                TMP = TMP + GetFileLine(ref file, LL + 1).Substring(POS, 2);
                POS = POS + 2;
                // Math.Pow is exact for 10^0 to 10^9, so nothing is lost in the conversion to
                // long.
                _BC = _BC + (TextBraile2Number(TMP) * Convert.ToInt64(Math.Pow(10, i)));
            }
            return _BC;
        }

        /// <summary>
        /// Every character must be a digit, or Convert throws. Any nonzero digit counts as marked.
        /// A pattern not listed, including one whose length is not four, gives 0.
        /// </summary>
        public static long TextBraile2Number(string StrBraile)
        {
            string TMP = "";
            long Numero = 0;
            for (int i = 0; i <StrBraile.Length; i++)
            {
                if (Convert.ToInt32(StrBraile.Substring(i, 1)) > 0)
                {
                    TMP = TMP + "1";
                }else
                {
                    TMP = TMP + "0";
                }
            }

            if (TMP == "0000"){ Numero = 0; }
            if (TMP == "0111"){ Numero = 0; }
            if (TMP == "1000"){ Numero = 1; }
            if (TMP == "1010"){ Numero= 2; }
            if (TMP == "1100"){ Numero = 3; }
            if (TMP == "1101"){ Numero = 4; }
            if (TMP == "1001"){ Numero = 5; }
            if (TMP == "1110"){ Numero = 6; }
            if (TMP == "1111"){ Numero = 7; }
            if (TMP == "1011"){ Numero = 8; }
            if (TMP == "0110"){ Numero = 9; }
            
            return Numero;
        }

        /// <summary>
        /// Nline counts non-blank lines from 1. "-10" comes back when there are fewer lines, and
        /// callers then take substrings of that text.
        /// </summary>
        public static string GetFileLine(ref FileStream file, int Nline)
        {
            string linea;
            int Count = 1;
            string Resultado = "-10";
            // The reader is not disposed, because that would close the shared FileStream.
            // Discarding its buffer and seeking to 0 makes every call start from the top.
            StreamReader sr = new StreamReader(file);
            sr.DiscardBufferedData();
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            sr.BaseStream.Position = 0;

            while ((linea = sr.ReadLine()) != null)
            {   
                if (linea.Trim() != "")
                {
                    if (Count == Nline)
                    {
                        Resultado = linea;
                    }
                    Count++;
                }
            }
            return Resultado;
        }

        public static int GetDesaValue(ref System.IO.FileStream file, int NQ, int TotSM, int TotDS)
        {
            int Desplasamiento = 0;
            int I, D;
            int MaxDS = 0;
            int Lineas = 0;
            int ValorInner=0;
            string TMper="";
            string TMpsm="";
            string TMS;
            int NQT = 12;
            
            /*Desplazamiento Segun la seccion*/
            switch (NQ)
            {
                // NQ outside 1 to 20 leaves the shift at 0. Each pair of questions moves 5 columns
                // right, and 11 to 20 repeat the pattern of 1 to 10.
                case 1: Desplasamiento = 0; break;
                case 2: Desplasamiento = 0; break;
                case 3: Desplasamiento = 5; break;
                case 4: Desplasamiento = 5; break;
                case 5: Desplasamiento = 10; break;
                case 6: Desplasamiento = 10; break;
                case 7: Desplasamiento = 15; break;
                case 8: Desplasamiento = 15; break;
                case 9: Desplasamiento = 20; break;
                case 10: Desplasamiento = 20; break;

                case 11: Desplasamiento = 0; break;
                case 12: Desplasamiento = 0; break;
                case 13: Desplasamiento = 5; break;
                case 14: Desplasamiento = 5; break;
                case 15: Desplasamiento = 10; break;
                case 16: Desplasamiento = 10; break;
                case 17: Desplasamiento = 15; break;
                case 18: Desplasamiento = 15; break;
                case 19: Desplasamiento = 20; break;
                case 20: Desplasamiento = 20; break; 
            }
            
            /* Si el numero de pregunta es par el primer cirulo inicia en la
               columna 3 sino  en la 1 */
            
            if (NQ % 2 == 0)
            {
                D = 3;
            }else
            {
                D = 0;
            }

            /*Desplazamiento Segun el tipo de pregunta, Abierta o Cerrada*/
            if  (TotSM > 0)
            {
                ValorInner = 10;
            }else
            {
                if (NQ > 10)
                {
                    ValorInner = 10;
                    NQ = NQ - 10;
                }
            }

            for (I = 0; I <= 9; I++)
            {
                TMS = GetFileLine(ref file, NQT+ValorInner+I);
                TMper = TMper + TMS.Substring(D+Desplasamiento, 1);
                TMpsm = TMpsm + TMS.Substring(D + Desplasamiento+1, 1);   
            }

            //Validar Preguntas Dobles
            if (Convert.ToInt32(TMper.Substring(8,1)) >=1  &&   Convert.ToInt32(TMper.Substring(9,1)) >=1
                &&   Convert.ToInt32(TMpsm.Substring(8,1)) >=1  &&   Convert.ToInt32(TMpsm.Substring(9,1)) >=1)
            {
                // Marks on rows 8 and 9 in both columns give 100, and this is checked before the
                // single-mark rules.
                return 100;
            }


                 
            Lineas = LineStringToNumber(TMper);
            MaxDS = LineStringToNumber(TMpsm);
           

            // A column with no mark (-1) or with several (-2) makes the whole value 0.
            if (Lineas >=0 &&   MaxDS >= 0)
            {
                //Multiplicar por diez para que represente las decenas
                Desplasamiento = Lineas*10 + MaxDS;
            }
            else
            {
                Desplasamiento = 0;
            }

            return Desplasamiento;
        }

        /// <summary>
        /// Gives the index of the only nonzero character, -1 when there is none and -2 when there
        /// are several, so "0001000000" gives 3. Each character must be a digit.
        /// </summary>
        public static int LineStringToNumber(string Line)
        {
            int I;
            int C=0;
            int P=-1;

            for ( I = 0; I< Line.Length; I++)
            {
                if (Convert.ToInt32(Line.Substring(I, 1)) > 0)
                {
                    P = I;
                    C++;
                }
            }

            if (C >1 )
            {
                return -2; //Line Invalid Marked
            }
            return P;
        }



        public static string GetSCLine(ref FileStream file, int NQ, int CloseQ, int OpenQ)
        {
            int Enum = 0;
            int NumArea = 0;
            int LL;
            string BubbleStr = "";
            string Resultado="";

               LL = 11; //Desde la linea 11 empiezan los marcadores OMR de las preguntas de seleccion multiple.

                //Solo se procesa una pregunta si esta dentro del tope de preguntas cerradas.
                if (CloseQ > 0 && NQ <= CloseQ)
                {
                

                    BubbleStr = NQ.ToString();
                    BubbleStr = LeftPadding(BubbleStr, "0", 3);

                    //obtenemos el decimal de la pregunta
                     Enum = Convert.ToInt32(BubbleStr.Substring(2, 1));

                    //decenas de la pregunta
                    NumArea = Convert.ToInt32(BubbleStr.Substring(0, 2));

                    //Si el decimal es igual a 0 se cambia a 10
                    if (Enum > 0)
                    {
                        NumArea = NumArea + 1;
                    }else
                    {
                        // With a units digit of 0 the tens stay as the area and Enum becomes 10,
                        // so NQ 20 gives area 2 and Enum 10.
                        Enum = 10;
                    }

                    /*De acuerdo a las preguntas cerradas y las abiertas la pregunta NumArea
                    cambia su valor dependiendo de la cantidad de los filtros de marcas de lectura*/

                    if (OpenQ <= 0)
                    {
                        //Si NumArea es par se adiciona 10 a la posicion inicial en la fila de marcadores omr
                        if (NumArea % 2 == 0)
                        {
                            Enum = Enum + 10;
                        }

                        switch (NumArea)
                        {
                            case 1: NumArea = 1; break;
                            case 2: NumArea = 1; break;
                            case 3: NumArea = 2; break;
                            case 4: NumArea = 2; break;
                            case 5: NumArea = 3; break;
                            case 6: NumArea = 3; break;
                            case 7: NumArea = 4; break;
                            case 8: NumArea = 4; break;
                            case 9: NumArea = 5; break;
                            case 10: NumArea = 5; break;
                        
                        
                        }
                    }
                    
                    //Linea Omr Marcador
                    LL = 11;

                    String Tmptxt = GetFileLine(ref file, LL + Enum);

                    //obtencion del grisalon
                    BubbleStr = Tmptxt.Substring((NumArea*5)-5, 5);
                    //maximaprobabilidad
                    BubbleStr = BubbleStr.Replace("2", "1");
                    BubbleStr = BubbleStr.Replace("3", "1");
                    
                    // Only 2 and 3 were turned into 1; any other character stays as read.
                    Resultado = BubbleStr;  

                    

                }
                else
                {
                    Resultado = "-1";
                }



            
            return Resultado;
        }

        /// <summary>
        /// Reads up to twelve digit columns, each from ten non-blank lines starting at LineB + 1.
        /// Rows 0 to 8 give digits 1 to 9, and row 9 gives 0. Blank columns before the first digit
        /// are skipped, and the first blank one after it ends the ID. A column with several marks
        /// returns -1, and no marks at all give 0.
        /// </summary>
        public static long GetID(ref FileStream file, int LineB)
        {
            string BubbleStr = "";
            string IDFinal="";
            int Dato;
            int SakIndex;
            int NumArea;
            int ValoresAceptados=0;
            LineB = LineB + 1;

            SakIndex = 12;

            for (NumArea = 0; NumArea < SakIndex; NumArea++)
            {
                //Obtiene un Digito de 10
                for (Dato = 0; Dato <= 9; Dato++)
                {   
                    //Lee el caracter y le da el valor de acuerdo a su posicion
                    BubbleStr = BubbleStr + GetFileLine(ref file, LineB + Dato).Substring(NumArea, 1);
                }
                Dato = LineStringToNumber(BubbleStr);


                if (Dato == -1 && ValoresAceptados > 0) //Si no hay valor terminamos el ciclo
                {
                    break;
                }

                if (Dato == -2) //Si el ID es invalido retornamos -1
                {
                 return -1;
                }

                if (Dato < 9 &&  Dato >= 0)
                {
                    IDFinal = IDFinal +  (Dato+1).ToString();
                    ValoresAceptados++;
                }else if (Dato == 9)
                     {
                        IDFinal = IDFinal + "0";
                        ValoresAceptados++;
                     }



                BubbleStr = "";

            }
            // Padding to twelve and then Convert.ToInt64 drop the leading zeros, so "4071" gives
            // 4071. Twelve digits always fit in a long.
            IDFinal = LeftPadding(IDFinal, "0", SakIndex);
            return Convert.ToInt64( IDFinal);

        }


        /// <summary>
        /// A Source longer than TLen comes back unchanged, and Pad is repeated whole. For example,
        /// ("7", "0", 3) gives "007".
        /// </summary>
        public static string LeftPadding(string Source, string Pad, int TLen)
        {
            int i, limite;
            string Resultado = "";
            limite = TLen - Source.Length;
            
            for (i = 1; i <= limite; i++)
            {
                Resultado = Resultado + Pad;
            }
            Resultado = Resultado + Source;
            return Resultado;
        }

      /// <summary>
      /// Returns the first resource name ending in resourceName, or null. The match is a suffix
      /// test, so "a.exe" also matches "xa.exe". Names passed over are written to the console.
      /// </summary>
      public static string GetResourceName(string resourceName)
      {
          string qualifiedResourceName = null;
          foreach (var name in _assembly.GetManifestResourceNames())
          {
              if (name.EndsWith(resourceName))
              {
                  qualifiedResourceName = name;
                  break;
              }

                  Console.WriteLine(name);
          }
          return qualifiedResourceName;
      }


      /// <summary>
      /// Copies in 1024-byte blocks until Read returns 0, and an existing output file is
      /// overwritten. Any exception returns false and can leave a partly written file.
      /// </summary>
      public static bool ExtractToFile(string resourceFileName, string outFilename)
        {
            string qualifiedResourceName = GetResourceName(resourceFileName);

            if (qualifiedResourceName == null)
            {
                return false; // not found
            }

            try
            {
                //Extract resource to output file
                    System.IO.Stream s = _assembly.GetManifestResourceStream(qualifiedResourceName);
                    System.IO.FileStream fs = new System.IO.FileStream(outFilename, System.IO.FileMode.Create);
                    int BLOCK_SIZE = 1024;
                    byte[] data = new byte[BLOCK_SIZE];
                    int read;
                    do
                    {
                        read = s.Read(data, 0, BLOCK_SIZE);
                        fs.Write(data, 0, read);
                    }
                    while (read != 0);
                    fs.Close();

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Files already in AppPath are overwritten. Only the last ExtractToFile result is
        /// returned, and it does not cover the bitmap saves.
        /// </summary>
        public static bool UnpackFiles()
        {
            string APP_PATH = GlobalParams.AppPath+"\\";
            bool deco;
           deco = ExtractToFile("reports.exe", APP_PATH+"reports.exe");
           Properties.Resources.bar_mipmaps.Save(Path.Combine(GlobalParams.AppPath, "bar_mipmaps.bmp"));
           Properties.Resources.bg0.Save(Path.Combine(GlobalParams.AppPath, "bg0.bmp"));
           Properties.Resources.bg1.Save(Path.Combine(GlobalParams.AppPath, "bg1.bmp"));
   

            //Archivos Para Answer_Scan
            deco = ExtractToFile("answer_scan.exe", APP_PATH + "answer_scan.exe");
            Properties.Resources.omr_bub_fill_sl.Save(Path.Combine(GlobalParams.AppPath, "omr_bub_fill_sl.bmp"));
            Properties.Resources.omr_bub_fill_us.Save(Path.Combine(GlobalParams.AppPath, "omr_bub_fill_us.bmp"));
            Properties.Resources.omr_inf_sl.Save(Path.Combine(GlobalParams.AppPath, "omr_inf_sl.bmp"));
            Properties.Resources.omr_inf_us.Save(Path.Combine(GlobalParams.AppPath, "omr_inf_us.bmp"));
            Properties.Resources.omr_int_sl.Save(Path.Combine(GlobalParams.AppPath, "omr_int_sl.bmp"));
            Properties.Resources.omr_int_us.Save(Path.Combine(GlobalParams.AppPath, "omr_int_us.bmp"));
            Properties.Resources.omr_lat_sl.Save(Path.Combine(GlobalParams.AppPath, "omr_lat_sl.bmp"));
            Properties.Resources.omr_lat_us.Save(Path.Combine(GlobalParams.AppPath, "omr_lat_us.bmp"));
            Properties.Resources.omr_upper_sl.Save(Path.Combine(GlobalParams.AppPath, "omr_upper_sl.bmp"));
            Properties.Resources.omr_upper_us.Save(Path.Combine(GlobalParams.AppPath, "omr_upper_us.bmp"));
            deco = ExtractToFile("alleg42.dll", APP_PATH+"alleg42.dll");
            deco = ExtractToFile("hough.lut", APP_PATH+"hough.lut");

            //Archivox para generar Pliegos
            deco = ExtractToFile("answer_sheet.bmp", APP_PATH + "answer_sheet.bmp");
            deco = ExtractToFile("test2pdf.exe", APP_PATH + "test2pdf.exe");
            deco = ExtractToFile("answer_sheet.exe", APP_PATH + "answer_sheet.exe");



            return deco;
        }

       //Convierte una imagen Image a un arreglo de Bytes
       public static Byte[] Image2Bytes(Image pImagen)
       {
           MemoryStream memoryStream = new MemoryStream();
           // The image is always saved as PNG, whatever format it came from.
           pImagen.Save(memoryStream, ImageFormat.Png);
           Byte[] bytesArray = memoryStream.ToArray();
           memoryStream.Close();
           return bytesArray;
       }

       //Convierte un arreglo a Image
       // The stream stays open: the image reads from it for as long as it lives.
       public static Image Bytes2Image(byte[] bytes)
       {
           if (bytes == null) return null;
           MemoryStream stream = new MemoryStream(bytes);
           return Image.FromStream(stream);
       }

       /// <summary>
       /// Key derivation, mode and padding must stay identical to DecryptString, or text encrypted
       /// here cannot be read back. The 16-byte MD5 digest serves directly as the TripleDES key.
       /// </summary>
       public static string EncryptString(string Message, string Passphrase)
       {
           byte[] Results;
           System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

           // Step 1. We hash the passphrase using MD5
           // We use the MD5 hash generator as the result is a 128 bit byte array
           // which is a valid length for the TripleDES encoder we use below
           
           MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
           byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));


           // Step 2. Create a new TripleDESCryptoServiceProvider object
           TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

           // Step 3. Setup the encoder
           TDESAlgorithm.Key = TDESKey;
           TDESAlgorithm.Mode = CipherMode.ECB;
           TDESAlgorithm.Padding = PaddingMode.PKCS7;

           // Step 4. Convert the input string to a byte[]
           byte[] DataToEncrypt = UTF8.GetBytes(Message);

           // Step 5. Attempt to encrypt the string
           try
           {
               ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
               Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
           }
           finally
           {
               // Clear the TripleDes and Hashprovider services of any sensitive information
               TDESAlgorithm.Clear();
               HashProvider.Clear();
           }

           // Step 6. Return the encrypted string as a base64 encoded string
           return Convert.ToBase64String(Results);
       }

       /// <summary>
       /// Method to decrypt an Encrypted string
       /// </summary>
       /// <param name="Message">The Encrypted String</param>
       /// <param name="Passphrase">The String used to encrypt the string in the first place</param>
       /// <returns>Decrypted String</returns>
       public static string DecryptString(string Message, string Passphrase)
       {
           // Message must be Base64 as EncryptString returns it, or FromBase64String throws before
           // any decryption.
           byte[] Results;
           UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

           // Step 1. We hash the passphrase using MD5
           // We use the MD5 hash generator as the result is a 128 bit byte array
           // which is a valid length for the TripleDES encoder we use below

           MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
           byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

           // Step 2. Create a new TripleDESCryptoServiceProvider object
           TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();

           // Step 3. Setup the decoder
           TDESAlgorithm.Key = TDESKey;
           TDESAlgorithm.Mode = CipherMode.ECB;
           TDESAlgorithm.Padding = PaddingMode.PKCS7;

           // Step 4. Convert the input string to a byte[]
           byte[] DataToDecrypt = Convert.FromBase64String(Message);

           // Step 5. Attempt to decrypt the string
           try
           {
               ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
               Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
           }
           finally
           {
               // Clear the TripleDes and Hashprovider services of any sensitive information
               TDESAlgorithm.Clear();
               HashProvider.Clear();
           }

           // Step 6. Return the decrypted string in UTF8 format
           return UTF8.GetString(Results);
       }
    }
}
