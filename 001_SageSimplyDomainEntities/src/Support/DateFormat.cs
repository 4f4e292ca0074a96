/*
 * Parses typed date text into DateTime values and formats dates as text, through one format object
 * that each DateFormat instance creates when it is constructed. When a data connection is open,
 * the format comes from CompOther's short or long date settings; otherwise it comes from the
 * Windows short date profile string. Formatting writes day, month and year strings into the format
 * object, then joins them in the order and with the separators that the concrete nested class
 * defines. Parsing splits the input into up to three fields, stored as value/tag pairs in an
 * ArrayList. It then picks a field order from the format's preferred order and the value ranges,
 * expands two-digit years, and checks that the date exists on the calendar.
 */
namespace Sage.Simply.Domain.Entities.Support
{
	using System;
	using global::Simply.Domain.Utility;
	using Sage.Simply.Common;

/// <summary>
/// Subclasses only choose long or short output through UseLongDate; all formatting work is passed
/// to the nested FormatADate held in m_format.
/// </summary>
public abstract class DateFormat
{

  #region Class Data
  #region Constants
  /// <summary>
  /// These defaults are the fallback used by GetWindowsShortFormat when the profile string matches
  /// no known pattern; 2 and 1 select MM_DD_YYYY with SLASH in CreateShortDateFormat.
  /// </summary>
  public const int DEFAULTSHORTDATE = 2                    ; // mm/dd/yy
  public const int DEFAULTSHORTSEPARATOR = 1                    ; // '/' (slash)
  public const int DEFAULTLONGDATE = 2                    ; // mmm dd, yyyy
  #endregion Constants
  #region Enum
  // Date patterns
  public const int MM_DD_YY = 1                    ;
  /// <summary>
  /// Short pattern ids are matched by CreateShortDateFormat's switch; any value outside 1 to 6
  /// falls to its default and builds MM_DD_YYYY.
  /// </summary>
  public const int MM_DD_YYYY = 2                    ;
  public const int DD_MM_YY = 3                    ;
  public const int DD_MM_YYYY = 4                    ;
  public const int YY_MM_DD = 5                    ;
  public const int YYYY_MM_DD = 6                    ;
  // Separator Ids
  public const int SLASH = 1                    ;
  /// <summary>
  /// GetSeparator turns these ids into "/", "-", "." and " "; any other id, including an unset 0,
  /// becomes "_".
  /// </summary>
  public const int DASH = 2                    ;
  public const int PERIOD = 3                    ;
  public const int ASPACE = 4                    ;
  // Long date pattern numbers
  public const int MMM_DD_YY = 1;
  /// <summary>
  /// Long pattern ids are matched by CreateLongDateFormat; an unknown id builds MMM_DD_YYYY.
  /// </summary>
  public const int MMM_DD_YYYY = 2;
  public const int DD_MMM_YY = 3;
  public const int DD_MMM_YYYY = 4;
  // Various component indices
  public const short DAY = 1;
  /// <summary>
  /// Used as tags in the raw date list: ReadDate tags an alphabetic month with MONTH, a numeric
  /// field with 0 and an appended current year with YEAR. The order checks only test that a tag is
  /// not 2 (MONTH).
  /// </summary>
  public const short MONTH = 2;
  public const short YEAR = 3;
  #endregion Enum
  #region Attributes
  /// <summary>
  /// Set once by the constructor and replaceable through Format; every FormatDate overload
  /// delegates to it.
  /// </summary>
  private FormatADate m_format;
  #endregion Attributes
  #endregion Class Data

  #region Constructors
  /// <summary>
  /// UseLongDate is abstract and is read here in the base constructor, so the override runs before
  /// the derived constructor body. The connection state at this moment decides whether company
  /// settings or the Windows setting are used.
  /// </summary>
  public DateFormat () {
    m_format = CreateDateFormat(this.UseLongDate);
  }
  #endregion Constructors

  #region Properties
  protected abstract bool UseLongDate {
    get;
  }
  public String DateFormatString {
    get { return m_format.DateFormat; }
  }
  /// <summary>
  /// Exposed as Object, but the setter casts to FormatADate, so any other type throws
  /// InvalidCastException.
  /// </summary>
  protected Object Format {
    get { return m_format; }
    set { m_format = (FormatADate) value; }
  }
  #endregion Properties

  #region Static Methods
  //-------------------------------------------------
  public static bool IsValidDate(String dateString) {
    // The parsed date is discarded. Blank input counts as valid, as does anything the two-pass
    // parse in the overload accepts.
    bool valid = false;
    DateFormat.IsValidDate(dateString, ref valid);
    return valid;
  }

  //-------------------------------------------------
  public static System.DateTime? IsValidDate (String dateStr, ref bool isValid) {
    // CreateDateFormat(false) yields a short format on both of its branches, so validation never
    // uses a long format.
    FormatADate curFormat = DateFormat.CreateDateFormat (false);
    System.DateTime? date = new System.DateTime();
    string dateBuf = dateStr;

    // A string that MiscDll reports as all blanks is a valid "no date" and returns null without
    // parsing.
    if (MiscDll.IsStringAllBlanks(dateBuf)) {
    	isValid = true;
    	return null;
    }
    else {
	    // First pass parses the text as typed. On failure StrToDate returns today's date with
	    // isValid false, so callers must test isValid, not the returned value.
	    date = curFormat.StrToDate(dateStr, ref isValid);
	    if (isValid)
	      return date;

	    // The second pass is only for bare digit runs of 6 or 8 characters, such as "123124" or
	    // "12312024"; anything else that failed the first pass returns null.
	    if (((!DateFormat.IsAllDigits (dateStr)) || ((dateStr.Length != 6) && (dateStr.Length != 8))))
	    	return null;

	    // Spaces are inserted at the later index first, so the earlier index still points at the
	    // original position. "20241231" becomes "202412 31", then "2024 12 31". Inputs that are
	    // not year-first get 2/2/rest: "12312024" becomes "12 31 2024", and "123124" becomes "12
	    // 31 24".
	    if ((dateStr.Length == 8) && curFormat.BeginWithYear()) {
	    	dateBuf = dateBuf.Insert(6, " ");
	    	dateBuf = dateBuf.Insert(4, " ");
	    }
	    else {
    		dateBuf = dateBuf.Insert(4, " ");
    		dateBuf = dateBuf.Insert(2, " ");
    	}
    	// The result is returned even when this pass also fails, so the date is then today's with
    	// isValid left false.
    	date = curFormat.StrToDate(dateBuf, ref isValid);
    }

    return date;
  }
  #endregion Static Methods

  #region Public Methods
  //-------------------------------------------------
  public String FormatDate (SimplyDate date) {
    // The language comes from the SimplyLanguage singleton at the time of the call.
    return FormatDate(date, SimplyLanguage.Instance.LanguageCode());
  }
  //-------------------------------------------------
  public String FormatDate (SimplyDate date, SimplyLanguage.LANGUAGE language) {
    return FormatDate (date.Date, language);
  }

  //-------------------------------------------------
  public String FormatDate (System.DateTime? date) {
    return FormatDate(date, SimplyLanguage.Instance.LanguageCode());
  }
  //-------------------------------------------------
  public String FormatDate (System.DateTime? date, SimplyLanguage.LANGUAGE language) {
    // Dates that SimplyBaseDate.InBasicRange rejects produce an empty string; date.Value is read
    // only after that check passes.
    if (SimplyBaseDate.InBasicRange(date))
    	return m_format.FormatDate(date.Value.Month, date.Value.Day, date.Value.Year, language);
    else
      	return "";
  }
  //-------------------------------------------------
  public String FormatDate (int month, int day, int year) {
    // No range check happens here. FormatADate.FormatDate constructs a DateTime first, which
    // throws ArgumentOutOfRangeException for an impossible month, day or year.
    return m_format.FormatDate (month, day, year, SimplyLanguage.Instance.LanguageCode());
  }
  #endregion Public Methods

  #region Protected Methods
  protected static FormatADate CreateDateFormat (bool useLongDate) {
    // The choice depends on connection state at creation time, so a DateFormat built before a
    // connection opens keeps the Windows-derived format.
    if (Sage.Simply.DataAccess.ConnectionManager.Instance.IsConnectionOpen)
      return CreateIndividualDateFormat(useLongDate);
    else
      return GetWindowsShortFormat();
  }

  //-------------------------------------------------
  protected static FormatADate CreateLongDateFormat (int type) {
    // The default label sits with MMM_DD_YYYY, so unrecognised long ids fall through to that case.
    switch (type) {
      case MMM_DD_YY:
        return new MMM_DD_YYLongDateFormat();
      default:
      case MMM_DD_YYYY:
        return new MMM_DD_YYYYLongDateFormat();
      case DD_MMM_YY:
        return new DD_MMM_YYLongDateFormat();
      case DD_MMM_YYYY:
        return new DD_MMM_YYYYLongDateFormat();
    }
  }
  //-------------------------------------------------
  protected static FormatADate CreateShortDateFormat (int type, int separator) {
    ShortDateFormat result;
    switch (type) {
      case MM_DD_YY:
        result = new MM_DD_YYShortDateFormat();
        break;
      default:
      case MM_DD_YYYY:
        result = new MM_DD_YYYYShortDateFormat();
        break;
      case DD_MM_YY:
        result =new DD_MM_YYShortDateFormat();
        break;
      case DD_MM_YYYY:
        result = new DD_MM_YYYYShortDateFormat();
        break;
      case YY_MM_DD:
        result = new YY_MM_DDShortDateFormat();
        break;
      case YYYY_MM_DD:
        result = new YYYY_MM_DDShortDateFormat();
        break;
    }
    // The separator is applied after construction; a new ShortDateFormat holds 0 until then, which
    // GetSeparator renders as "_".
    result.SetSeparator(separator);
    return result;
  }
  #endregion Protected Methods

  #region Private Methods
  //-------------------------------------------------
  private static bool IsAllDigits (String dateStr) {
	// An empty string is not all digits, so IsValidDate's digit fallback rejects it.
	if (dateStr.Length == 0)
	  return false;
    for (int i = 0; i < dateStr.Length; ++i)
      if (!Char.IsDigit(dateStr, i))
        return false;
    return true;
  }
  //-------------------------------------------------
  private static int FindMatchFormatType (String toCheck, String separator) {
  	// Four-digit patterns are tested before two-digit ones because "MM/DD/YY" is a substring of
  	// "MM/DD/YYYY". The single-letter forms accept profile strings such as "M/D/YYYY". For
  	// example, "DD.MM.YYYY" with "." returns DD_MM_YYYY.
  	if ((toCheck.IndexOf ("MM"+separator+"DD"+separator+"YYYY") >= 0) || (toCheck.IndexOf ("M"+separator+"D"+separator+"YYYY") >= 0))
  		return MM_DD_YYYY;
  	if ((toCheck.IndexOf ("MM"+separator+"DD"+separator+"YY") >= 0) || (toCheck.IndexOf ("M"+separator+"D"+separator+"YY") >= 0))
  		return MM_DD_YY;
  	if ((toCheck.IndexOf ("DD"+separator+"MM"+separator+"YYYY") >= 0) || (toCheck.IndexOf ("D"+separator+"M"+separator+"YYYY") >= 0))
  		return DD_MM_YYYY;
  	if ((toCheck.IndexOf ("DD"+separator+"MM"+separator+"YY") >= 0) || (toCheck.IndexOf ("D"+separator+"M"+separator+"YY") >= 0))
  		return DD_MM_YY;
  	// "YY-MM-DD" is contained in "YYYY-MM-DD", so the longer year must be checked first here too.
  	// Returning 0 means no pattern matched.
  	if ((toCheck.IndexOf ("YYYY"+separator+"MM"+separator+"DD") >= 0) || (toCheck.IndexOf ("YYYY"+separator+"M"+separator+"D") >= 0))
  		return YYYY_MM_DD;
  	if ((toCheck.IndexOf ("YY"+separator+"MM"+separator+"DD") >= 0) || (toCheck.IndexOf ("YY"+separator+"M"+separator+"D") >= 0))
  		return YY_MM_DD;
  	return 0;
  }
  //-------------------------------------------------
  private static FormatADate GetWindowsShortFormat () {
    System.Text.StringBuilder windir = new System.Text.StringBuilder();
    // Reads sShortDate from the "intl" profile section, with "MM/DD/YYYY" as the default. It is
    // upper-cased so that "dd/MM/yyyy" matches the upper-case patterns.
    Win32Invoke.GetProfileString ("intl", "sShortDate", "MM/DD/YYYY", windir, 256);
    String toCheck = windir.ToString().ToUpper();
    String separator = "";
    int foundSeparator = -1;
    int formatId = 0;
    //find the separator
    if (toCheck.IndexOf("/") > 0) {
      separator = "/";
      foundSeparator = DateFormat.SLASH;
    } else if (toCheck.IndexOf("-") > 0) {
      separator = "-";
      foundSeparator = DateFormat.DASH;
    } else if (toCheck.IndexOf(".") > 0) {
      separator = ".";
      foundSeparator = DateFormat.PERIOD;
    } else if (toCheck.IndexOf(" ") > 0) {
      separator = " ";
      foundSeparator = DateFormat.ASPACE;
    }
    //Find the format;
    if (separator != "") {
      formatId = FindMatchFormatType (toCheck, separator);
    }
    // When no separator or no pattern was found, the default MM_DD_YYYY with slash is used.
    if (formatId != 0) {
      return CreateShortDateFormat (formatId, foundSeparator);
    }
    // if failed, return the default value.
    return CreateShortDateFormat (DateFormat.DEFAULTSHORTDATE, DateFormat.DEFAULTSHORTSEPARATOR);
  }
  //-------------------------------------------------
  private static FormatADate CreateIndividualDateFormat (bool useLong) {
    // Both the long id and the short id with its separator come from CompOther.Instance when this
    // method is called.
    if (useLong)
      return CreateLongDateFormat (CompOther.Instance.LongDateFormat);
    else
      return CreateShortDateFormat (CompOther.Instance.ShortDateFormat, CompOther.Instance.ShortDateSeparator);
  }
  #endregion Private Methods

  #region Nested FormatADate Class
/// <summary>
/// Base of every concrete format. FormatDate fills the three part strings and joins them through
/// the abstract member and separator hooks. StrToDate parses through ReadDate, GetActualFormat and
/// ConstructDate.
/// </summary>
protected abstract class FormatADate
{
  #region Class Data
  #region Constants
  /// <summary>
  /// Field-order codes returned by the GetActualFormatFor helpers; -1 means no order fits the
  /// values.
  /// </summary>
  const short mdy = 0;
  const short dmy = 1;
  const short ymd = 2;
  const short myd = 3;
  const short dym = 4;
  const short ydm = 5;
  #endregion Constants
  #region Attributes
  /// <summary>
  /// Scratch state rewritten by each FormatDate call just before the parts are concatenated.
  /// </summary>
  private string m_monthString;
  private string m_yearString;
  private string m_dayString;
  #endregion Attributes
  #endregion Class Data

  #region Constructors
  protected FormatADate () {
  }
  #endregion Constructors

  #region Abstract Properties
  protected string MonthString {
    get { return m_monthString; }
    set { m_monthString = value; }
  }
  protected string DayString {
    get { return m_dayString; }
    set { m_dayString = value; }
  }
  protected string YearString {
    get { return m_yearString; }
    set { m_yearString = value; }
  }
  abstract public String DateFormat {
    get;
  }
  abstract protected bool Is2DigitYear {
    get;
  }
  #endregion Abstract Properties

  #region Abstract Methods
  abstract protected short GetActualFormat (System.Collections.ArrayList rawDate);
  abstract protected void PrepareMonthString (int month, SimplyLanguage.LANGUAGE language);
  abstract protected string FirstStringMember();
  abstract protected string SecondStringMember();
  abstract protected string ThirdStringMember();
  abstract protected string FirstSeparator();
  abstract protected string SecondSeparator();
  #endregion Abstract Methods

  #region Public Methods
  //-------------------------------------------------
  public virtual bool BeginWithYear () {
    return false;
  }
  //-------------------------------------------------
  public System.DateTime? StrToDate (String dateStr, ref bool validDate) {
    // validDate records each stage's result through assignment inside the conditions. The
    // constructor call is reached only after TestDate accepts the parts, and its year is at least
    // 1900 after CheckYear.
    int day = 0; int month = 0; int year = 0;
    System.Collections.ArrayList rawDate = new System.Collections.ArrayList ();
    validDate = false;
    if ((validDate = ReadDate (dateStr, rawDate)) != false)
    	if ((validDate = ConstructDate (rawDate, ref day, ref month, ref year)) != false)
    		return new DateTime(year, month, day);

    return DateTime.Today;
  }
  //-------------------------------------------------
  public string FormatDate (int month, int day, int year, SimplyLanguage.LANGUAGE language) {
    // The DateTime constructor validates month and day before the range check runs.
    System.DateTime? d = new DateTime(year, month, day);
    if (!SimplyBaseDate.InBasicRange(d))
      return "";

    // Day is zero-padded. MonthString holds the plain number until PrepareMonthString replaces it
    // with a padded number or a localized name. A two-digit year keeps its last digits, so 2005
    // becomes "05".
    DayString = To2DigitsString (day);
    MonthString = month.ToString ();
    if (this.Is2DigitYear)
      YearString = To2DigitsString (year);
    else
      YearString = year.ToString ();

    PrepareMonthString (month, language);

    // For example, DD_MM_YYYY with PERIOD and 5 March 2024 gives "05" + "." + "03" + "." + "2024"
    // = "05.03.2024".
    return FirstStringMember() +
        FirstSeparator () +
        SecondStringMember() +
        SecondSeparator () +
        ThirdStringMember ();
  }
  #endregion Public Methods

  #region Protected Methods
  /// <summary>
  /// Day-first preference order. A middle month with a first day gives dmy; otherwise a last day
  /// gives ymd. Checking that the tag is not 2 keeps an alphabetic month out of the day and year
  /// positions. For example, "13 04 2024" gives dmy, and "2024 04 13" gives ymd.
  /// </summary>
  protected short GetActualFormatForDMY (System.Collections.ArrayList rawDate) {
    if (this.IsMonth (this.GetValueByIndex (1, rawDate)) &&
        this.GetTypeByIndex (0, rawDate) != 2 && this.GetTypeByIndex (2, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (0, rawDate)))
      	return dmy;
      if (this.IsDay (this.GetValueByIndex (2, rawDate)))
      	return ymd;
    }
    if (this.IsMonth (this.GetValueByIndex (0, rawDate)) &&
               this.GetTypeByIndex (1, rawDate) != 2 && this.GetTypeByIndex (2, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (1, rawDate)))
        return mdy;
    } else if (this.IsMonth (this.GetValueByIndex (2, rawDate))) {
      return ydm;
    }
    return -1;
  }
  //-------------------------------------------------
  protected short GetActualFormatForMDY (System.Collections.ArrayList rawDate) {
    if (this.IsMonth (this.GetValueByIndex (0, rawDate)) &&
        this.GetTypeByIndex (1, rawDate) != 2 && this.GetTypeByIndex (2, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (1, rawDate)))
        return mdy;
    } else if (this.IsMonth (this.GetValueByIndex (1, rawDate)) &&
               this.GetTypeByIndex (0, rawDate) != 2 && this.GetTypeByIndex (2, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (0, rawDate)))
      	return dmy;
      if (this.IsDay (this.GetValueByIndex (2, rawDate)))
      	return ymd;
    } else if (this.IsMonth (this.GetValueByIndex (2, rawDate))) {
      return ydm;
    }
    return -1;
  }
  //-------------------------------------------------
  protected short GetActualFormatForYMD (System.Collections.ArrayList rawDate) {
    if (this.IsMonth (this.GetValueByIndex (1, rawDate)) &&
        this.GetTypeByIndex (0, rawDate) != 2 && this.GetTypeByIndex (2, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (2, rawDate)))
      	return ymd;
      if (this.IsDay (this.GetValueByIndex (0, rawDate)))
      	return dmy;
    } else if (this.IsMonth (this.GetValueByIndex (2, rawDate)) &&
               this.GetTypeByIndex (0, rawDate) != 2 && this.GetTypeByIndex (1, rawDate) != 2) {
      if (this.IsDay (this.GetValueByIndex (1, rawDate)))
        return ydm;
    } else if (this.IsMonth (this.GetValueByIndex (0, rawDate))) {
      return mdy;
    }
    return -1;
  }
  //-------------------------------------------------
  protected string To2DigitsString (int number) {
    string result = number.ToString ();
    if (result.Length == 1)
      return "0" + result;
    else if (result.Length > 2)
      return result.Substring(result.Length-2, 2);
    return result;
  }
  #endregion Protected Methods

  #region Private Methods
  //-------------------------------------------------
  private int GetField (String toSearch, ref string field, ref bool isAlpha, ref int value) {
    if (toSearch.Length == 0) {
      field = "";
      isAlpha = true;
      value = 0;
      return 0;
    }
    int start = 0;
    for (start = 0; start < toSearch.Length; start++)
      if (Char.IsLetterOrDigit(toSearch, start))
        break;

    if (start == toSearch.Length) {
      field = "";
      return start;
    }

    bool isDigit = false;
    isDigit = Char.IsDigit(toSearch, start);
    int end = start + 1;
    for (; end < toSearch.Length; end++)
      if (isDigit ? !Char.IsDigit(toSearch, end) : !Char.IsLetter(toSearch, end))
        break;

    int len = end - start;
    field = toSearch.Substring(start, len);
    if (isDigit) {
      isAlpha = false;
      long actualvalue = 0;
      try {
      	actualvalue = System.Convert.ToInt64(field);
      } catch (OverflowException) {    // probably not accurate, but good enough for now.
      	actualvalue = 0;
      }
      // Numbers above 9999 are clamped to 10000 so that IsYear and IsDay reject them. For example,
      // "123456" becomes 10000; a value that overflows Int64 becomes 0.
      if (actualvalue > DateTime.MaxValue.Year)
      	value = DateTime.MaxValue.Year+1;
      else
      	value = System.Convert.ToInt16(actualvalue);   // contains the int part of the field if isalpha==false
    } else {
      isAlpha = true;
      value = 0;
    }
    return end;
  }
  //-------------------------------------------------
  private int StrToMonth (String monName) {
    int len = monName.Length;

    if (len < 3)
      return 0;

    String [] monthNames = {"January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December",
                            "janvier", "février", "mars", "avril", "mai", "juin", "juillet", "août", "septembre", "octobre", "novembre", "décembre"};

    String monNameBuf = monName.ToUpper();
    for (int i = 0; i < monthNames.GetLength (0); i++) {
      int maxlen = Math.Min (len, monthNames [i].Length);
      String monthName = monthNames [i].Substring (0, maxlen).ToUpper();
      if (monNameBuf.CompareTo (monthName) == 0) {
        i++;
        if (i > 12) i -= 12;
        return i;
      }
    }
    return 0;
  }
  //-------------------------------------------------
  private bool ReadDate (String dateStr, System.Collections.ArrayList list) {
    short fieldCount;
    int fieldValue = 0;
    String str = "";
    bool alpha, done, foundMonth;
    bool isAlpha = false;
    int index;

    fieldCount = 0;
    done = false;     // once the index gets past the end of the str, its done
    foundMonth = false;
    index = 0;
    string dateBuf = dateStr;
    while ((fieldCount < 3) && ((!done) && (index < dateStr.Length))) {
			// GetField returns an offset relative to dateBuf, so index accumulates, and dateBuf is
			// rebuilt as the rest of the original string.
			index += GetField(dateBuf, ref str, ref isAlpha, ref fieldValue);
			dateBuf = dateStr.Substring(index, dateStr.Length - index);
      // An empty field means only separators were left.
      if (str.Length == 0)
        break;
      if (isAlpha)
        if (foundMonth) // error, already found a month before
          return false;
      if (isAlpha) {
        foundMonth = true;
        int actualMonth = StrToMonth(str);
        if (actualMonth == 0)
          return false;
        list.Add (actualMonth);
        list.Add (MONTH);
        fieldCount++;
      } else {
        switch (fieldCount) {
          case 0 :
          case 2:
            if (!IsYear (fieldValue))
              return false;
            break;
          case 1:
            if (!IsDay (fieldValue))
              return false;
            break;
        }
        list.Add (fieldValue);
        list.Add (0);
        fieldCount++;
      }
    }
    // Text after the third field is never read, so "12/31/2024 x" still yields three fields.
    if (fieldCount < 2)
      return false;
    if (fieldCount == 2) {
      list.Add (System.DateTime.Today.Year);
      list.Add (YEAR);
    }
    return true;
  }
  //-------------------------------------------------
  private bool IsDay (int d) {
    return ((d >= 1) && (d <= 31));
  }
  //-------------------------------------------------
  private bool IsMonth (int m) {
    return ((m >= 1) && (m <= 12));
  }
  //-------------------------------------------------
  private bool IsYear (int y) {
    // Accepts two-digit years and 1900 to 9999; for example, 150 and 1850 are rejected.
    return (((y >= 0) && (y <= 99)) || ((y >= 1900) && (y <= 9999)));
  }
  //-------------------------------------------------
  private int GetValueByIndex (int index, System.Collections.ArrayList rawDate) {
    // Field i keeps its value at slot 2i and its tag at slot 2i+1. Values are always boxed ints,
    // but tags mix boxed short and int, so tags are read with Convert and not unboxed.
    return (int)rawDate[index * 2];
  }
  //-------------------------------------------------
  private void UpdateValueByIndex (int value, int index, System.Collections.ArrayList rawDate) {
    // The value is replaced in place so that the tag in the following slot stays paired with it.
    int curIndex = index * 2;
    rawDate.RemoveAt (curIndex);
    rawDate.Insert (curIndex, value);
  }
  //-------------------------------------------------
  private short GetTypeByIndex (int index, System.Collections.ArrayList rawDate) {
    return (System.Convert.ToInt16(rawDate[index * 2 + 1]));
  }
  //-------------------------------------------------
  private int CheckYear (int year) {
    int result = year;
    // 0 to 20 become 2000 to 2020, and 21 to 99 become 1921 to 1999. For example, 5 becomes 2005
    // and 85 becomes 1985; four-digit years pass unchanged.
    if (year <= 20)
      result += 2000;
    else if (year < 100)
      result += 1900;
    return result;
  }
  //-------------------------------------------------
  private void CheckYearByIndex (int index, System.Collections.ArrayList rawDate) {
    int checkedYear = CheckYear (GetValueByIndex (index, rawDate));
    UpdateValueByIndex (checkedYear, index, rawDate);
  }
  //-------------------------------------------------
  private bool ConstructDate (System.Collections.ArrayList rawDate,
      ref int day, ref int month, ref int year) {

    // Only the year slot chosen by the order is expanded. For example, mdy on [4,0,13,0,24,0]
    // turns slot 2 into 2024, giving month 4, day 13, year 2024.
    short actualFormat = GetActualFormat (rawDate);

    if (-1 == actualFormat)
      return false;

    switch (actualFormat) {
      case dmy:
      case mdy:
        CheckYearByIndex (2, rawDate);
        break;
      case ymd:
      case ydm:
        CheckYearByIndex (0, rawDate);
        break;
    }

    // construct the date
    switch (actualFormat) {
      case dmy:
        day = GetValueByIndex (0, rawDate);
        month = GetValueByIndex (1, rawDate);
        year = GetValueByIndex (2, rawDate);
        break;
      case ymd:
        day = GetValueByIndex (2, rawDate);
        month = GetValueByIndex (1, rawDate);
        year = GetValueByIndex (0, rawDate);
        break;
      case mdy:
        day = GetValueByIndex (1, rawDate);
        month = GetValueByIndex (0, rawDate);
        year = GetValueByIndex (2, rawDate);
        break;
      case ydm:
      // The shown helpers return only dmy, mdy, ymd, ydm or -1, and -1 has already returned false,
      // so default is reached only with ydm.
      default:
        day = GetValueByIndex (1, rawDate);
        month = GetValueByIndex (2, rawDate);
        year = GetValueByIndex (0, rawDate);
        break;
    }
    return TestDate (day, month, year);
  }

  //-------------------------------------------------
  private bool TestDate (int day, int month, int year) {
    // Leap years follow divisibility by 4, 100 and 400: 2024 and 2000 allow day 29, while 1900
    // allows only 28. The final test also rechecks the day, month and year ranges.
    bool result = true;
    switch (month) {
      case 2: //February
        if ((year % 4) == 0)
          if ((year % 100) == 0)
            if ((year % 400) == 0)
              result = day <= 29;
            else
              result = day <= 28;
          else
            result = day <= 29;
        else
          result = day <= 28;
        break;
      case 4: //April
      case 6: //June
      case 9: //September
      case 11: //November
        result = day <= 30;
        break;
      default:
        break;
    }
    return ((IsDay (day) &&
            (result != false) &&
            IsMonth (month) &&
            IsYear (year)));
  }
  #endregion Private Methods
}
  #endregion Nested FormatADate Class

  #region Nested ShortDateFormat Class
/// <summary>
/// Numeric output with a single separator character, chosen by SeparatorCode, placed between both
/// pairs of parts.
/// </summary>
protected abstract class ShortDateFormat : FormatADate
{
  #region Class Data
  #region Attributes
  private int m_separator;
  #endregion Attributes
  #endregion Class Data

  #region Properties
  protected int SeparatorCode {
    get { return m_separator; }
    set { m_separator = value; }
  }
  #endregion Properties

  #region Public Methods
  //-------------------------------------------------
  public void SetSeparator (int separator){
    // Same effect as the SeparatorCode setter; CreateShortDateFormat calls it right after
    // construction.
    m_separator = separator;
  }
  #endregion Public Methods

  #region Protected Methods
  //-------------------------------------------------
  protected override string FirstSeparator()
  {
    return GetSeparator();
  }
  //-------------------------------------------------
  protected override string SecondSeparator()
  {
    return GetSeparator();
  }
  //-------------------------------------------------
  protected override void PrepareMonthString (int month, SimplyLanguage.LANGUAGE language) {
    // Short formats show the month as a padded number, so 3 becomes "03".
    MonthString = To2DigitsString (month);
  }
  //-------------------------------------------------
  protected string GetSeparator() {
    switch (m_separator) {
      case SLASH:
        return "/";
      case DASH:
        return "-";
      case PERIOD:
        return ".";
      case ASPACE:
        return " ";
      default:
        return "_";
    }
  }
  #endregion Protected Methods
}
  #endregion Nested ShortDateFormat Class

  #region Nested MDYShortDateFormat Class
/// <summary>
/// Month-day-year output; parsing prefers that order through GetActualFormatForMDY.
/// </summary>
protected abstract class MDYShortDateFormat : ShortDateFormat
{
  protected override string FirstStringMember() {
    return this.MonthString;
  }
  protected override string SecondStringMember() {
    return this.DayString;
  }
  protected override string ThirdStringMember() {
    return this.YearString;
  }
  protected override short GetActualFormat (System.Collections.ArrayList rawDate) {
    return this.GetActualFormatForMDY (rawDate);
  }
}
  #endregion Nested MDYShortDateFormat Class

  #region Nested DMYShortDateFormat Class
  /// <summary>
  /// Day-month-year output; parsing prefers that order through GetActualFormatForDMY.
  /// </summary>
  protected abstract class DMYShortDateFormat : ShortDateFormat
  {
    protected override string FirstStringMember() {
      return this.DayString;
    }
    protected override string SecondStringMember() {
      return this.MonthString;
    }
    protected override string ThirdStringMember() {
      return this.YearString;
    }
    protected override short GetActualFormat (System.Collections.ArrayList rawDate) {
      return this.GetActualFormatForDMY (rawDate);
    }
  }
  #endregion Nested DMYShortDateFormat Class

  #region Nested YMDShortDateFormat Class
protected abstract class YMDShortDateFormat : ShortDateFormat
{
  /// <summary>
  /// Makes IsValidDate split an 8-digit run as 4/2/2.
  /// </summary>
  public override bool BeginWithYear () {
    return true;
  }
  protected override string FirstStringMember() {
    return this.YearString;
  }
  protected override string SecondStringMember() {
    return this.MonthString;
  }
  protected override string ThirdStringMember() {
    return this.DayString;
  }
  protected override short GetActualFormat (System.Collections.ArrayList rawDate) {
    return this.GetActualFormatForYMD (rawDate);
  }
}
  #endregion Nested YMDShortDateFormat Class

  #region Nested LongDateFormat Class
/// <summary>
/// Output is "first second, year" with a fixed space and a fixed ", ", so 5 March 2024 in
/// MMM_DD_YYYY becomes the localized March name followed by " 05, 2024".
/// </summary>
protected abstract class LongDateFormat : FormatADate
{
  protected override string FirstSeparator()
  {
    return " ";
  }
  protected override string SecondSeparator()
  {
    return ", ";
  }
  protected override string ThirdStringMember() {
    return this.YearString;
  }
  protected override void PrepareMonthString (int month, SimplyLanguage.LANGUAGE language) {
    // Names are looked up in the "Months" section for the requested language; the key for May is
    // "MAY2".
    switch (month) {
      case 1:
        MonthString = SimplyLanguage.Instance.GetString("Months", "JAN", language);
        break;
      case 2:
        MonthString = SimplyLanguage.Instance.GetString("Months", "FEB", language);
        break;
      case 3:
        MonthString = SimplyLanguage.Instance.GetString("Months", "MAR", language);
        break;
      case 4:
        MonthString = SimplyLanguage.Instance.GetString("Months", "APR", language);
        break;
      case 5:
        MonthString = SimplyLanguage.Instance.GetString("Months", "MAY2", language);
        break;
      case 6:
        MonthString = SimplyLanguage.Instance.GetString("Months", "JUN", language);
        break;
      case 7:
        MonthString = SimplyLanguage.Instance.GetString("Months", "JUL", language);
        break;
      case 8:
        MonthString = SimplyLanguage.Instance.GetString("Months", "AUG", language);
        break;
      case 9:
        MonthString = SimplyLanguage.Instance.GetString("Months", "SEP", language);
        break;
      case 10:
        MonthString = SimplyLanguage.Instance.GetString("Months", "OCT", language);
        break;
      case 11:
        MonthString = SimplyLanguage.Instance.GetString("Months", "NOV", language);
        break;
      case 12:
        MonthString = SimplyLanguage.Instance.GetString("Months", "DEC", language);
        break;
    }
  }
}
  #endregion Nested LongDateFormat Class

  #region Nested MDYLongDateFormat Class
/// <summary>
/// Month name first, then day; parsing still uses the month-first numeric order helper.
/// </summary>
protected abstract class MDYLongDateFormat : LongDateFormat
{
  protected override string FirstStringMember() {
    return this.MonthString;
  }
  protected override string SecondStringMember() {
    return this.DayString;
  }
  protected override short GetActualFormat (System.Collections.ArrayList rawDate) {
    return this.GetActualFormatForMDY (rawDate);
  }
}
  #endregion Nested MDYLongDateFormat Class

  #region Nested DMYLongDateFormat Class
/// <summary>
/// Day first, then month name; parsing uses the day-first order helper.
/// </summary>
protected abstract class DMYLongDateFormat : LongDateFormat
{
  protected override string FirstStringMember() {
    return this.DayString;
  }
  protected override string SecondStringMember() {
    return this.MonthString;
  }
  protected override short GetActualFormat (System.Collections.ArrayList rawDate) {
    return this.GetActualFormatForDMY (rawDate);
  }
}
  #endregion Nested DMYLongDateFormat Class

  #region Nested Derived ShortDateFormat Class
protected class MM_DD_YYShortDateFormat : MDYShortDateFormat
{
  public override string DateFormat {
    // Describes the pattern with the current separator; for example, SLASH gives "MM/DD/YY".
    get { return "MM"+GetSeparator()+"DD"+GetSeparator()+"YY"; }
  }
  protected override bool Is2DigitYear {
    // A true value makes FormatDate keep only the last two year digits.
    get { return true; }
  }
}
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived ShortDateFormat Class
protected class MM_DD_YYYYShortDateFormat : MDYShortDateFormat
{
  public override string DateFormat {
    get { return "MM"+GetSeparator()+"DD"+GetSeparator()+"YYYY"; }
  }
  protected override bool Is2DigitYear {
    get { return false; }
  }
}
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived ShortDateFormat Class
  protected class DD_MM_YYShortDateFormat : DMYShortDateFormat
  {
    public override string DateFormat {
      // For example, DASH gives "DD-MM-YY".
      get { return "DD"+GetSeparator()+"MM"+GetSeparator()+"YY"; }
    }
    protected override bool Is2DigitYear {
      get { return true; }
    }
  }
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived ShortDateFormat Class
protected class DD_MM_YYYYShortDateFormat : DMYShortDateFormat
{
  public override string DateFormat {
    // For example, PERIOD gives "DD.MM.YYYY".
    get { return "DD"+GetSeparator()+"MM"+GetSeparator()+"YYYY"; }
  }
  protected override bool Is2DigitYear {
    get { return false; }
  }
}
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived ShortDateFormat Class
protected class YY_MM_DDShortDateFormat : YMDShortDateFormat
{
  public override string DateFormat {
    // Year-first with two digits; 2024-03-05 with SLASH prints "24/03/05".
    get { return "YY"+GetSeparator()+"MM"+GetSeparator()+"DD"; }
  }
  protected override bool Is2DigitYear {
    get { return true; }
  }
}
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived ShortDateFormat Class
protected class YYYY_MM_DDShortDateFormat : YMDShortDateFormat
{
  public override string DateFormat {
    // For example, DASH gives "YYYY-MM-DD", the pattern GetWindowsShortFormat maps from a
    // "yyyy-MM-dd" profile.
    get { return "YYYY"+GetSeparator()+"MM"+GetSeparator()+"DD"; }
  }
  protected override bool Is2DigitYear {
    get { return false; }
  }
}
  #endregion Nested Derived ShortDateFormat Class

  #region Nested Derived LongDateFormat Class
protected class MMM_DD_YYLongDateFormat : MDYLongDateFormat
{
  public override string DateFormat {
    // Built from the long separators, giving "MMM DD, YY".
    get { return "MMM"+FirstSeparator()+"DD"+SecondSeparator()+"YY"; }
  }
  protected override bool Is2DigitYear {
    get { return true; }
  }
}
  #endregion Nested Derived LongDateFormat Class

  #region Nested Derived LongDateFormat Class
protected class MMM_DD_YYYYLongDateFormat : MDYLongDateFormat
{
  public override string DateFormat {
    // Gives "MMM DD, YYYY"; this class is also CreateLongDateFormat's default.
    get { return "MMM"+FirstSeparator()+"DD"+SecondSeparator()+"YYYY"; }
  }
  protected override bool Is2DigitYear {
    get { return false; }
  }
}
  #endregion Nested Derived LongDateFormat Class

  #region Nested Derived LongDateFormat Class
protected class DD_MMM_YYLongDateFormat : DMYLongDateFormat
{
  public override string DateFormat {
    get { return "DD"+FirstSeparator()+"MM"+SecondSeparator()+"YY"; }
  }
  protected override bool Is2DigitYear {
    // Two-digit year for day-first long output; 5 March 2024 ends in ", 24".
    get { return true; }
  }
}
  #endregion Nested Derived LongDateFormat Class

  #region Nested Derived LongDateFormat Class
protected class DD_MMM_YYYYLongDateFormat : DMYLongDateFormat
{
  public override string DateFormat {
    get { return "DD"+FirstSeparator()+"MM"+SecondSeparator()+"YYYY"; }
  }
  protected override bool Is2DigitYear {
    // Four-digit year for day-first long output; 5 March 2024 ends in ", 2024".
    get { return false; }
  }
}
  #endregion Nested Derived LongDateFormat Class
}   // class DateFormat
}   // namespace Sage.Simply.Domain.Entities.Support
