/*
 * Declares small option enums whose names and values match the option fields of the Windows
 * WinVerifyTrust data structure.
 */
namespace FWUpdateHelper
{
    enum AllocMethod { HGlobal, CoTaskMem };
    enum RevocationCheckFlags { None, WholeChain };
    enum StateAction : int { Ignore, Verify, Close, AutoCache, AutoCacheFlush };
    enum UIContext { Execute, Install };
    enum UiChoice : int { All = 1, NoUI, NoBad, NoGood };
    enum UnionChoice : int { File = 1, Catalog, Blob, Signer, Cert };
}
