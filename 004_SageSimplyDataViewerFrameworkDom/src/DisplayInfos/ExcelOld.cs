using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Text;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
 /// <summary>
 /// Summary description for ExcelOld.
 /// </summary>
 public class ExcelOld : ExcelEngine
 {
  /// <summary>
  /// The stream and writer are created in ExcelInit, so Dispose before ExcelInit has nothing to
  /// close.
  /// </summary>
  FileStream m_stream;
  BinaryWriter m_writer;
  
  /// <summary>
  /// Once set, every later WriteCell call is skipped, so one failed record silences the rest of the
  /// file.
  /// </summary>
  bool m_hasError = false;  

  // This is bad form, the name of the file should be set when class is created... need to rework excel stuff.
  public ExcelOld(string fileName) : base(fileName)
  {
   
  }

  public override bool UseOleAutomation
  { 
   get{ return false; }
  }

  /// <summary>
  /// Each call recreates the file, overwriting any existing one, and writes the header records
  /// before any cell can be written.
  /// </summary>
  public override bool ExcelInit()
  {   
   m_stream = File.Create(FileName);
   m_writer = new BinaryWriter(m_stream); 
   m_hasError = false;
   
   // Setup Defaults.
   ArrayList vals = new ArrayList();
   vals.Add(ConvertToInt16(0x2));
   vals.Add(ConvertToInt16(0x10));
   WriteCell(0x09, "ww", vals);
   vals.Clear(); 

   vals.Add(ConvertToInt16(0));
   WriteCell(0x1f, "w", vals);
   vals.Clear();

   // Indexes 0 through 4 of ExcelFormatList must exist; a shorter list throws here, outside
   // WriteCell's error handling.
   vals.Add(ExcelFormatList[0]);
   WriteCell(0x1e, "s", vals);
   vals.Clear();

   vals.Add(ExcelFormatList[1]);
   WriteCell(0x1e, "s", vals);
   vals.Clear();

   vals.Add(ExcelFormatList[2]);
   WriteCell(0x1e, "s", vals);
   vals.Clear();

   vals.Add(ExcelFormatList[3]);
   WriteCell(0x1e, "s", vals);
   vals.Clear();

   vals.Add(ExcelFormatList[4]);
   WriteCell(0x1e, "s", vals);

   return m_hasError==false;        
  }
  
  public override bool ExcelSetup(int numOfCols, System.Collections.Generic.List<HAlign> headerRows, int numOfColumnHeaderRows, System.Collections.Generic.List<HAlign> footerRows) 
  { 
   return true;			// hard coded logic at this time... we like it!
  }
  
  public override bool DefineColumn(int columnIndex, int width)
  {
   ArrayList vals = new ArrayList();

   // Columns are 1-based here and 0-based in the file; column 0 or anything above 256 fails the
   // byte conversion and throws.
   byte firstCol = ConvertToByte(columnIndex-1);
   vals.Add( firstCol );						// first col
   vals.Add( firstCol);						// last col
   
   Int16 temp = ConvertToInt16(width);  
   // Width moves to the high byte, so 10 becomes 2560; widths above 127 overflow Int16 and throw.
   temp = ConvertToInt16(temp<<8);
   vals.Add( temp );						// width
   WriteCell( 0x24, "bbw", vals );	        // type = col width 
   
   return m_hasError==false;             
  }

  public override void ExcelString(string str, int column, int row, TextualStyle style, TextualStyle parentStyle, CellUnderline underline)
  {
   ArrayList vals = new ArrayList();
   vals.Add( ConvertToInt16(row-1));		// Row
   vals.Add( ConvertToInt16(column-1));		// col

   // Trimming happens only for long text, so short strings keep their leading and trailing spaces.
   if(str.Length > 255)
   {
	   str = str.Trim();
   }

   if(str.Length > 255)
   {
    // A single length byte caps text at 255 characters, so 300 characters keep only the first 255.
    str = str.Substring(0,255);
   }

   vals.Add( ConvertToByte(0xFF) );			// width
   vals.Add( ConvertToByte(0x00) );			// Format
   vals.Add(  GetJustificationAndBorderByte(style, underline) );
   // there is NO border (unless a parent one exists... font runs unaccounted for!
   vals.Add( str );
   WriteCell(0x04, "wwbbbs", vals ); // type = String
  }

  public override void ExcelInt(int value, int column, int row, TextualStyle style)
  {   
   if(value > Int16.MaxValue || value < Int16.MinValue)
   {
    ExcelDouble(value, column, row, style);
    return;
   }
   ArrayList vals = new ArrayList();
   vals.Add( ConvertToInt16(row-1));		// Row
   vals.Add( ConvertToInt16(column-1));		// col
   vals.Add( ConvertToByte(0x00) );			// Format
   vals.Add( ConvertToByte(0x01) );			// number format
   
   vals.Add(  GetJustificationAndBorderByte(style, CellUnderline.None) );
   // there is NO border (unless a parent one exists... font runs unaccounted for!
   vals.Add( ConvertToInt16(value) );
   WriteCell(0x02, "wwbbbw", vals ); // type = integer
  }

  public override void ExcelDouble(double value, int column, int row, TextualStyle style)
  {
   ArrayList vals = new ArrayList();
   vals.Add( ConvertToInt16(row-1));		// Row
   vals.Add( ConvertToInt16(column-1));		// col
   vals.Add( ConvertToByte(0x00) );			// Format
   vals.Add( ConvertToByte(0x02) );			// number format

   // Same mapping as GetJustificationAndBorderByte, but with no underline bit.
   int justification = (style.HAlignment == HAlign.Right)  ? 3 : (style.HAlignment == HAlign.Center)  ? 2 : 1;          
   vals.Add( ConvertToByte(justification) );
   
   vals.Add( value);
   WriteCell(0x03, "wwbbbd", vals );
  }

  public override void ExcelDate(DateTime date, int column, int row, TextualStyle style)
  {
   // Uses the current culture's default date and time format, so the text differs by machine.
   ExcelString(date.ToString(),column,row, style, null, CellUnderline.None); 

   // always write out date as a string to preserve excel formating... We do it ourselves!
   // may not be the best for Drop down lists but hey.
  }

  public override bool ExcelEndAndSave()
  {  
   // The end record is written even after an error, though WriteCell then skips it.
   WriteCell( 0x0a, "", null );  
   
   try{
    m_writer.Flush();    
   }
   catch(Exception)
   {
    m_hasError = true;
    return false;
   }
    return m_hasError==false;    
  }

  public override void Dispose()
  {
   // The stream closes before its writer; the writer's own close then runs on the closed stream.
   m_stream.Close();
   m_writer.Close();
  }

  #region helper Methods

  byte GetJustificationAndBorderByte(TextualStyle style, CellUnderline underline)
  {
   int justification = (style.HAlignment == HAlign.Right)  ? 3 : (style.HAlignment == HAlign.Center)  ? 2 : 1;                  
   byte temp = ConvertToByte(justification);
   
   if(underline != CellUnderline.None)
   {
    // Single and Double underline both set the same bit, so a double underline is written as
    // single.
    temp |= 0x40;                 // bit combination for SINGLE UNDER (lowest bits)... this eatures a lot of  ambiguity
   }

   return temp;
  }

  /// <summary>
  /// Each structure letter consumes the argument at the same index; a 'b' argument must be a byte
  /// and a 'w' an Int16, or the cast throws and the error flag is set.
  /// </summary>
  void WriteCell(int type, string structure, ArrayList args  ) 
  {
   if(m_hasError == true)
   {
    return;
   }
   
   try
   {
    // calculate length in bytes of this cell.
    Int16 length = 0;
    // Always 1, so each code adds its plain byte size.
    Int16 multiplicator = 1;  // byte = 1 word, int = 2 word 
    int i;
    for(i=0; i<structure.Length; i++)
    {
     char c = structure[i];
     switch( c )
     {
      case 'b':		// byte
       length += ( multiplicator );
       break;
      case 'c':
       break;
      case 'w':		// UInt16
       length += (Int16)( 2 * multiplicator);
       break;
      case 'l':		// Int32
       length += (Int16)( 4 * multiplicator);
       break;
      case 'd':		// Double
       length += (Int16)( 8 * multiplicator);
       break;
      case 's':
       string temp = (string)args[i];
       // For "ab", 3 bytes: one length byte plus one byte per character.
       length += (Int16)(temp.Length + 1);      // +1 length byte (bad xls form but "works")
       break;
     }
    }    
    
    // write type
    m_writer.Write( ConvertToInt16(type) );
    
    // write length
    m_writer.Write( length ); 

    

    byte[] buff;
    int j;
    char d;
    for(j=0; j<structure.Length; j++)
    {
     d = structure[j];
     switch( d )
     {
      case 'b':		// byte
      buff = System.BitConverter.GetBytes(((byte)args[j]));
      m_writer.Write( buff[0] );

      break;
      case 'c':
      break;
      case 'w':		// UInt16
      buff = System.BitConverter.GetBytes(((Int16)args[j]));
      m_writer.Write( buff );
      break;
      case 'l':		// Int32
      buff = System.BitConverter.GetBytes(((Int32)args[j]));
      m_writer.Write( buff );
      break;
      case 'd':		// Double
      buff = System.BitConverter.GetBytes(((Double)args[j]));
      m_writer.Write( buff );
      break;
      case 's':
      string temp = (string)args[j];
      buff = System.BitConverter.GetBytes(ConvertToByte(temp.Length));
      m_writer.Write( buff[0] );
      foreach(char a in temp)
      {		
       buff = System.BitConverter.GetBytes(a);
       // Only the low byte of each UTF-16 character is written, so characters above 255 are
       // changed.
       m_writer.Write( buff[0] );
      }

      break;
     }
    }
   }
   catch(Exception)   
   {
    m_hasError = true;     
   }
  }

  byte ConvertToByte(int value)
  {
   // Going through a string makes out-of-range values throw instead of silently wrapping.
   return byte.Parse(value.ToString());
  }

  Int16 ConvertToInt16(int value)
  {
   return Int16.Parse(value.ToString());
  }
  #endregion

 }
}
