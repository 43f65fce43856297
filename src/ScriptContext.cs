/// <summary>
/// Wraps a native script context with the same handle, ownership and Dispose scheme as Scene,
/// forwarding every call to NeoSharpPINVOKE. All methods but isRunning are virtual, so a subclass
/// can replace them in C#; each base version only forwards. Script arguments are read by uint
/// position through the get methods, values are sent with the push methods, and startCallFunction
/// and endCallFunction are separate native calls. endCallFunction has overloads with and without an
/// argument count. No method here checks for a pending native exception.
/// </summary>
public class ScriptContext : System.IDisposable {
  /// <summary>
  /// Native context pointer; zeroed by Dispose so later calls pass a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native context.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose forgets the pointer without calling delete_ScriptContext.
  /// </summary>
  internal ScriptContext(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates and owns a new native context.
  /// </summary>
  public ScriptContext() : this(NeoSharpPINVOKE.new_ScriptContext(), true) {
  }

  /// <summary>
  /// A null context maps to a zero handle.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(ScriptContext obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases an owned context if Dispose was never called.
  /// </summary>
  ~ScriptContext() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting, so repeated calls delete at most once; the lock serializes
  /// them with the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_ScriptContext(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual void init() {
    NeoSharpPINVOKE.ScriptContext_init(swigCPtr);
  }

  /// <summary>
  /// The bool result is whatever native code returns for the file; the wrapper adds no checks.
  /// </summary>
  public virtual bool runScript(string filename) {
    bool ret = NeoSharpPINVOKE.ScriptContext_runScript(swigCPtr, filename);
    return ret;
  }

  public virtual bool startCallFunction(string name) {
    bool ret = NeoSharpPINVOKE.ScriptContext_startCallFunction(swigCPtr, name);
    return ret;
  }

  /// <summary>
  /// Passes numArgs unchecked; the overload below sends no count at all.
  /// </summary>
  public virtual bool endCallFunction(int numArgs) {
    bool ret = NeoSharpPINVOKE.ScriptContext_endCallFunction__SWIG_0(swigCPtr, numArgs);
    return ret;
  }

  public virtual bool endCallFunction() {
    bool ret = NeoSharpPINVOKE.ScriptContext_endCallFunction__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual void callFunction(string name) {
    NeoSharpPINVOKE.ScriptContext_callFunction(swigCPtr, name);
  }

  /// <summary>
  /// The function is an opaque pointer wrapper; a null one is sent as a zero pointer.
  /// </summary>
  public virtual void addFunction(string name, SWIGTYPE_p_f_void__int function) {
    NeoSharpPINVOKE.ScriptContext_addFunction(swigCPtr, name, SWIGTYPE_p_f_void__int.getCPtr(function));
  }

  public virtual bool runString(string str) {
    bool ret = NeoSharpPINVOKE.ScriptContext_runString(swigCPtr, str);
    return ret;
  }

  public virtual uint getArgsNumber() {
    uint ret = NeoSharpPINVOKE.ScriptContext_getArgsNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The pointer and valuesNumber go to native code unchecked; nothing here ties the count to the
  /// storage behind values.
  /// </summary>
  public virtual void getIntArray(uint arg, SWIGTYPE_p_int values, uint valuesNumber) {
    NeoSharpPINVOKE.ScriptContext_getIntArray(swigCPtr, arg, SWIGTYPE_p_int.getCPtr(values), valuesNumber);
  }

  public virtual void getFloatArray(uint arg, SWIGTYPE_p_float values, uint valuesNumber) {
    NeoSharpPINVOKE.ScriptContext_getFloatArray(swigCPtr, arg, SWIGTYPE_p_float.getCPtr(values), valuesNumber);
  }

  /// <summary>
  /// arg is a position, sent unchecked; the same holds for every getter below.
  /// </summary>
  public virtual string getString(uint arg) {
    string ret = NeoSharpPINVOKE.ScriptContext_getString(swigCPtr, arg);
    return ret;
  }

  public virtual int getInteger(uint arg) {
    int ret = NeoSharpPINVOKE.ScriptContext_getInteger(swigCPtr, arg);
    return ret;
  }

  public virtual float getFloat(uint arg) {
    float ret = NeoSharpPINVOKE.ScriptContext_getFloat(swigCPtr, arg);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a wrapper with ownership false.
  /// </summary>
  public virtual SWIGTYPE_p_void getPointer(uint arg) {
    System.IntPtr cPtr = NeoSharpPINVOKE.ScriptContext_getPointer(swigCPtr, arg);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  public virtual bool getBoolean(uint arg) {
    bool ret = NeoSharpPINVOKE.ScriptContext_getBoolean(swigCPtr, arg);
    return ret;
  }

  /// <summary>
  /// As with getIntArray, the pointer and count pass through unchecked.
  /// </summary>
  public virtual void pushIntArray(SWIGTYPE_p_int values, uint valuesNumber) {
    NeoSharpPINVOKE.ScriptContext_pushIntArray(swigCPtr, SWIGTYPE_p_int.getCPtr(values), valuesNumber);
  }

  public virtual void pushFloatArray(SWIGTYPE_p_float values, uint valuesNumber) {
    NeoSharpPINVOKE.ScriptContext_pushFloatArray(swigCPtr, SWIGTYPE_p_float.getCPtr(values), valuesNumber);
  }

  public virtual void pushString(string arg0) {
    NeoSharpPINVOKE.ScriptContext_pushString(swigCPtr, arg0);
  }

  public virtual void pushBoolean(bool value) {
    NeoSharpPINVOKE.ScriptContext_pushBoolean(swigCPtr, value);
  }

  public virtual void pushInteger(int value) {
    NeoSharpPINVOKE.ScriptContext_pushInteger(swigCPtr, value);
  }

  public virtual void pushFloat(float value) {
    NeoSharpPINVOKE.ScriptContext_pushFloat(swigCPtr, value);
  }

  public virtual void pushPointer(SWIGTYPE_p_void value) {
    NeoSharpPINVOKE.ScriptContext_pushPointer(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
  }

  public virtual bool isNumber(uint arg) {
    bool ret = NeoSharpPINVOKE.ScriptContext_isNumber(swigCPtr, arg);
    return ret;
  }

  public virtual bool isFunctionOk(string name, uint args) {
    bool ret = NeoSharpPINVOKE.ScriptContext_isFunctionOk(swigCPtr, name, args);
    return ret;
  }

  /// <summary>
  /// The only non-virtual method, so a subclass cannot replace it.
  /// </summary>
  public bool isRunning() {
    bool ret = NeoSharpPINVOKE.ScriptContext_isRunning(swigCPtr);
    return ret;
  }

}
