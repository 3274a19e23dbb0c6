namespace VSPortLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: shares IVSPortAx's Guid, and CoClass lets "new VSPortAx()" create a
    /// VSPortAxClass.
    /// </summary>
    [ComImport, Guid("49cd4b3f-7bb6-4952-ba69-158cf9b03ea6"), CoClass(typeof(VSPortAxClass))]
    public interface VSPortAx : IVSPortAx, _IVSPortAxEvents_Event
    {
    }
}
