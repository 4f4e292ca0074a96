namespace Simply.ResourcePool.Resource.Generated {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class OfxResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OfxResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Simply.ResourcePool.Resource.Generated.ofx", typeof(OfxResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string OFX_ACCTNOTSETUP {
            get {
                return ResourceManager.GetString("OFX_ACCTNOTSETUP", resourceCulture);
            }
        }
        
        internal static string OFX_BANK1 {
            get {
                return ResourceManager.GetString("OFX_BANK1", resourceCulture);
            }
        }
        
        internal static string OFX_BANK1_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANK1_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANK1_URL {
            get {
                return ResourceManager.GetString("OFX_BANK1_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANK2 {
            get {
                return ResourceManager.GetString("OFX_BANK2", resourceCulture);
            }
        }
        
        internal static string OFX_BANK2_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANK2_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANK2_URL {
            get {
                return ResourceManager.GetString("OFX_BANK2_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANK3 {
            get {
                return ResourceManager.GetString("OFX_BANK3", resourceCulture);
            }
        }
        
        internal static string OFX_BANK3_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANK3_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANK3_URL {
            get {
                return ResourceManager.GetString("OFX_BANK3_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANK4 {
            get {
                return ResourceManager.GetString("OFX_BANK4", resourceCulture);
            }
        }
        
        internal static string OFX_BANK4_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANK4_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANK4_URL {
            get {
                return ResourceManager.GetString("OFX_BANK4_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANK5 {
            get {
                return ResourceManager.GetString("OFX_BANK5", resourceCulture);
            }
        }
        
        internal static string OFX_BANK5_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANK5_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANK5_URL {
            get {
                return ResourceManager.GetString("OFX_BANK5_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKHOME_URL {
            get {
                return ResourceManager.GetString("OFX_BANKHOME_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKHOME2_URL {
            get {
                return ResourceManager.GetString("OFX_BANKHOME2_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKHOME3_URL {
            get {
                return ResourceManager.GetString("OFX_BANKHOME3_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKHOME4_URL {
            get {
                return ResourceManager.GetString("OFX_BANKHOME4_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKHOME5_URL {
            get {
                return ResourceManager.GetString("OFX_BANKHOME5_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKOTHER {
            get {
                return ResourceManager.GetString("OFX_BANKOTHER", resourceCulture);
            }
        }
        
        internal static string OFX_BANKOTHER_DFLT_BANKID {
            get {
                return ResourceManager.GetString("OFX_BANKOTHER_DFLT_BANKID", resourceCulture);
            }
        }
        
        internal static string OFX_BANKOTHER_URL {
            get {
                return ResourceManager.GetString("OFX_BANKOTHER_URL", resourceCulture);
            }
        }
        
        internal static string OFX_BANKOTHERHOME_URL {
            get {
                return ResourceManager.GetString("OFX_BANKOTHERHOME_URL", resourceCulture);
            }
        }
        
        internal static string OFX_CHECKING {
            get {
                return ResourceManager.GetString("OFX_CHECKING", resourceCulture);
            }
        }
        
        internal static string OFX_CHEQUING {
            get {
                return ResourceManager.GetString("OFX_CHEQUING", resourceCulture);
            }
        }
        
        internal static string OFX_CREDITCARD {
            get {
                return ResourceManager.GetString("OFX_CREDITCARD", resourceCulture);
            }
        }
        
        internal static string OFX_CREDITLINE {
            get {
                return ResourceManager.GetString("OFX_CREDITLINE", resourceCulture);
            }
        }
        
        internal static string OFX_IMPORTFILTER {
            get {
                return ResourceManager.GetString("OFX_IMPORTFILTER", resourceCulture);
            }
        }
        
        internal static string OFX_IMPORTTITLE {
            get {
                return ResourceManager.GetString("OFX_IMPORTTITLE", resourceCulture);
            }
        }
        
        internal static string OFX_MONEYMRKT {
            get {
                return ResourceManager.GetString("OFX_MONEYMRKT", resourceCulture);
            }
        }
        
        internal static string OFX_OTHER {
            get {
                return ResourceManager.GetString("OFX_OTHER", resourceCulture);
            }
        }
        
        internal static string OFX_PURGEWARNING {
            get {
                return ResourceManager.GetString("OFX_PURGEWARNING", resourceCulture);
            }
        }
        
        internal static string OFX_REPORTSUMMARY_LINE1 {
            get {
                return ResourceManager.GetString("OFX_REPORTSUMMARY_LINE1", resourceCulture);
            }
        }
        
        internal static string OFX_REPORTSUMMARY_LINE2 {
            get {
                return ResourceManager.GetString("OFX_REPORTSUMMARY_LINE2", resourceCulture);
            }
        }
        
        internal static string OFX_SAVINGS {
            get {
                return ResourceManager.GetString("OFX_SAVINGS", resourceCulture);
            }
        }
        
        internal static string OFX_UPDATE_PROFILE {
            get {
                return ResourceManager.GetString("OFX_UPDATE_PROFILE", resourceCulture);
            }
        }
        
        internal static string OFX_UPDATE_PROFILE_NEVER {
            get {
                return ResourceManager.GetString("OFX_UPDATE_PROFILE_NEVER", resourceCulture);
            }
        }
        
        internal static string OFXCOL_CREDITS {
            get {
                return ResourceManager.GetString("OFXCOL_CREDITS", resourceCulture);
            }
        }
        
        internal static string OFXCOL_DATE {
            get {
                return ResourceManager.GetString("OFXCOL_DATE", resourceCulture);
            }
        }
        
        internal static string OFXCOL_DEBITS {
            get {
                return ResourceManager.GetString("OFXCOL_DEBITS", resourceCulture);
            }
        }
        
        internal static string OFXCOL_DESC {
            get {
                return ResourceManager.GetString("OFXCOL_DESC", resourceCulture);
            }
        }
        
        internal static string OFXCOL_RECSTAT {
            get {
                return ResourceManager.GetString("OFXCOL_RECSTAT", resourceCulture);
            }
        }
        
        internal static string OFXCOL_REF {
            get {
                return ResourceManager.GetString("OFXCOL_REF", resourceCulture);
            }
        }
        
        internal static string OFXCOL_TYPE {
            get {
                return ResourceManager.GetString("OFXCOL_TYPE", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ACCTCLOSED {
            get {
                return ResourceManager.GetString("OFXERRORS_ACCTCLOSED", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ACCTINUSE {
            get {
                return ResourceManager.GetString("OFXERRORS_ACCTINUSE", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ACCTNOTAUTH {
            get {
                return ResourceManager.GetString("OFXERRORS_ACCTNOTAUTH", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ACCTNOTFOUND {
            get {
                return ResourceManager.GetString("OFXERRORS_ACCTNOTFOUND", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ACCTNOTFOUNDRPT {
            get {
                return ResourceManager.GetString("OFXERRORS_ACCTNOTFOUNDRPT", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_CCACCTNOTFOUND {
            get {
                return ResourceManager.GetString("OFXERRORS_CCACCTNOTFOUND", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_CCACCTNOTFOUNDRPT {
            get {
                return ResourceManager.GetString("OFXERRORS_CCACCTNOTFOUNDRPT", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_DUPREQUEST {
            get {
                return ResourceManager.GetString("OFXERRORS_DUPREQUEST", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_GENACCTERROR {
            get {
                return ResourceManager.GetString("OFXERRORS_GENACCTERROR", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_GENERROR {
            get {
                return ResourceManager.GetString("OFXERRORS_GENERROR", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_INVALIDRS {
            get {
                return ResourceManager.GetString("OFXERRORS_INVALIDRS", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_INVALIDSIGNON {
            get {
                return ResourceManager.GetString("OFXERRORS_INVALIDSIGNON", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_ONLYTONESTMT {
            get {
                return ResourceManager.GetString("OFXERRORS_ONLYTONESTMT", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_RSSTRUCTERR {
            get {
                return ResourceManager.GetString("OFXERRORS_RSSTRUCTERR", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_USERLOCKOUT {
            get {
                return ResourceManager.GetString("OFXERRORS_USERLOCKOUT", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_WRONGACCT {
            get {
                return ResourceManager.GetString("OFXERRORS_WRONGACCT", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_WRONGCURRENCY {
            get {
                return ResourceManager.GetString("OFXERRORS_WRONGCURRENCY", resourceCulture);
            }
        }
        
        internal static string OFXERRORS_WRONGCURRENCYRPT {
            get {
                return ResourceManager.GetString("OFXERRORS_WRONGCURRENCYRPT", resourceCulture);
            }
        }
        
        internal static string OFXNOTOLB {
            get {
                return ResourceManager.GetString("OFXNOTOLB", resourceCulture);
            }
        }
        
        internal static string OFXRECSTAT_MATCHED {
            get {
                return ResourceManager.GetString("OFXRECSTAT_MATCHED", resourceCulture);
            }
        }
        
        internal static string OFXRECSTAT_UNMATCHED {
            get {
                return ResourceManager.GetString("OFXRECSTAT_UNMATCHED", resourceCulture);
            }
        }
        
        internal static string OFXSDBRDETTITLE {
            get {
                return ResourceManager.GetString("OFXSDBRDETTITLE", resourceCulture);
            }
        }
        
        internal static string OFXSDDETTITLE {
            get {
                return ResourceManager.GetString("OFXSDDETTITLE", resourceCulture);
            }
        }
        
        internal static string OFXSDDOWNTITLE {
            get {
                return ResourceManager.GetString("OFXSDDOWNTITLE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_ACCTID {
            get {
                return ResourceManager.GetString("OFXTAG_ACCTID", resourceCulture);
            }
        }
        
        internal static string OFXTAG_ACCTTYPE {
            get {
                return ResourceManager.GetString("OFXTAG_ACCTTYPE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_AVAILBAL {
            get {
                return ResourceManager.GetString("OFXTAG_AVAILBAL", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BALAMT {
            get {
                return ResourceManager.GetString("OFXTAG_BALAMT", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BALCLOSE {
            get {
                return ResourceManager.GetString("OFXTAG_BALCLOSE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BALOPEN {
            get {
                return ResourceManager.GetString("OFXTAG_BALOPEN", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BANKACCTFROM {
            get {
                return ResourceManager.GetString("OFXTAG_BANKACCTFROM", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BANKID {
            get {
                return ResourceManager.GetString("OFXTAG_BANKID", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BANKMSGSRQV1 {
            get {
                return ResourceManager.GetString("OFXTAG_BANKMSGSRQV1", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BANKMSGSRSV1 {
            get {
                return ResourceManager.GetString("OFXTAG_BANKMSGSRSV1", resourceCulture);
            }
        }
        
        internal static string OFXTAG_BANKTRANLIST {
            get {
                return ResourceManager.GetString("OFXTAG_BANKTRANLIST", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CCACCTFROM {
            get {
                return ResourceManager.GetString("OFXTAG_CCACCTFROM", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CCSTMTRS {
            get {
                return ResourceManager.GetString("OFXTAG_CCSTMTRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CCSTMTTRNRS {
            get {
                return ResourceManager.GetString("OFXTAG_CCSTMTTRNRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CHECKNUM {
            get {
                return ResourceManager.GetString("OFXTAG_CHECKNUM", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CHKANDDEB {
            get {
                return ResourceManager.GetString("OFXTAG_CHKANDDEB", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CLOSING {
            get {
                return ResourceManager.GetString("OFXTAG_CLOSING", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CLTCOOKIE {
            get {
                return ResourceManager.GetString("OFXTAG_CLTCOOKIE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CODE {
            get {
                return ResourceManager.GetString("OFXTAG_CODE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CORRECTACTION {
            get {
                return ResourceManager.GetString("OFXTAG_CORRECTACTION", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CORRECTFITID {
            get {
                return ResourceManager.GetString("OFXTAG_CORRECTFITID", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CREDITCARDMSGSRQV1 {
            get {
                return ResourceManager.GetString("OFXTAG_CREDITCARDMSGSRQV1", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CREDITCARDMSGSRSV1 {
            get {
                return ResourceManager.GetString("OFXTAG_CREDITCARDMSGSRSV1", resourceCulture);
            }
        }
        
        internal static string OFXTAG_CURDEF {
            get {
                return ResourceManager.GetString("OFXTAG_CURDEF", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DEPANDCREDIT {
            get {
                return ResourceManager.GetString("OFXTAG_DEPANDCREDIT", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTASOF {
            get {
                return ResourceManager.GetString("OFXTAG_DTASOF", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTCLOSE {
            get {
                return ResourceManager.GetString("OFXTAG_DTCLOSE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTEND {
            get {
                return ResourceManager.GetString("OFXTAG_DTEND", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTOPEN {
            get {
                return ResourceManager.GetString("OFXTAG_DTOPEN", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTPOSTED {
            get {
                return ResourceManager.GetString("OFXTAG_DTPOSTED", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTPOSTEND {
            get {
                return ResourceManager.GetString("OFXTAG_DTPOSTEND", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTPOSTSTART {
            get {
                return ResourceManager.GetString("OFXTAG_DTPOSTSTART", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTSTART {
            get {
                return ResourceManager.GetString("OFXTAG_DTSTART", resourceCulture);
            }
        }
        
        internal static string OFXTAG_DTUSER {
            get {
                return ResourceManager.GetString("OFXTAG_DTUSER", resourceCulture);
            }
        }
        
        internal static string OFXTAG_FITID {
            get {
                return ResourceManager.GetString("OFXTAG_FITID", resourceCulture);
            }
        }
        
        internal static string OFXTAG_INCLUDE {
            get {
                return ResourceManager.GetString("OFXTAG_INCLUDE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_INCTRAN {
            get {
                return ResourceManager.GetString("OFXTAG_INCTRAN", resourceCulture);
            }
        }
        
        internal static string OFXTAG_LEDGERBAL {
            get {
                return ResourceManager.GetString("OFXTAG_LEDGERBAL", resourceCulture);
            }
        }
        
        internal static string OFXTAG_MEMO {
            get {
                return ResourceManager.GetString("OFXTAG_MEMO", resourceCulture);
            }
        }
        
        internal static string OFXTAG_NAME {
            get {
                return ResourceManager.GetString("OFXTAG_NAME", resourceCulture);
            }
        }
        
        internal static string OFXTAG_OFX {
            get {
                return ResourceManager.GetString("OFXTAG_OFX", resourceCulture);
            }
        }
        
        internal static string OFXTAG_REFNUM {
            get {
                return ResourceManager.GetString("OFXTAG_REFNUM", resourceCulture);
            }
        }
        
        internal static string OFXTAG_SEVERITY {
            get {
                return ResourceManager.GetString("OFXTAG_SEVERITY", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STATUS {
            get {
                return ResourceManager.GetString("OFXTAG_STATUS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTENDRQ {
            get {
                return ResourceManager.GetString("OFXTAG_STMTENDRQ", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTENDRS {
            get {
                return ResourceManager.GetString("OFXTAG_STMTENDRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTENDTRNRQ {
            get {
                return ResourceManager.GetString("OFXTAG_STMTENDTRNRQ", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTENDTRNRS {
            get {
                return ResourceManager.GetString("OFXTAG_STMTENDTRNRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTRQ {
            get {
                return ResourceManager.GetString("OFXTAG_STMTRQ", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTRS {
            get {
                return ResourceManager.GetString("OFXTAG_STMTRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTTRN {
            get {
                return ResourceManager.GetString("OFXTAG_STMTTRN", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTTRNRQ {
            get {
                return ResourceManager.GetString("OFXTAG_STMTTRNRQ", resourceCulture);
            }
        }
        
        internal static string OFXTAG_STMTTRNRS {
            get {
                return ResourceManager.GetString("OFXTAG_STMTTRNRS", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TAN {
            get {
                return ResourceManager.GetString("OFXTAG_TAN", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TOTALFEES {
            get {
                return ResourceManager.GetString("OFXTAG_TOTALFEES", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TOTALINT {
            get {
                return ResourceManager.GetString("OFXTAG_TOTALINT", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TRNAMT {
            get {
                return ResourceManager.GetString("OFXTAG_TRNAMT", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TRNTYPE {
            get {
                return ResourceManager.GetString("OFXTAG_TRNTYPE", resourceCulture);
            }
        }
        
        internal static string OFXTAG_TRNUID {
            get {
                return ResourceManager.GetString("OFXTAG_TRNUID", resourceCulture);
            }
        }
        
        internal static string OFXTITLE_ACCOUNTNUM {
            get {
                return ResourceManager.GetString("OFXTITLE_ACCOUNTNUM", resourceCulture);
            }
        }
        
        internal static string OFXTITLE_TRANSITNUM {
            get {
                return ResourceManager.GetString("OFXTITLE_TRANSITNUM", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_ATM {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_ATM", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_CASH {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_CASH", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_CHECK {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_CHECK", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_CHEQUE {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_CHEQUE", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_CREDIT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_CREDIT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_DEBIT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_DEBIT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_DEP {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_DEP", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_DIRECTDEBIT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_DIRECTDEBIT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_DIRECTDEP {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_DIRECTDEP", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_DIV {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_DIV", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_FEE {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_FEE", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_INT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_INT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_OTHER {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_OTHER", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_PAYMENT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_PAYMENT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_POS {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_POS", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_REPEATPMT {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_REPEATPMT", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_SRVCHG {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_SRVCHG", resourceCulture);
            }
        }
        
        internal static string OFXTRNTYPE_XFER {
            get {
                return ResourceManager.GetString("OFXTRNTYPE_XFER", resourceCulture);
            }
        }
    }
}
