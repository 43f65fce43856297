/*
 * Wraps a native sound with the shared ownership and Dispose scheme. create sends the format as
 * its int value along with size and sample rate, and the getters read those values back from
 * native code. getData returns a non-owning wrapper around the data pointer, or null when that
 * pointer is zero.
 */
using NeoSharp;
public class Sound : System.IDisposable {
  /// <summary>
  /// Zeroed by Dispose; later calls pass the zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Sound(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public Sound() : this(NeoSharpPINVOKE.new_Sound(), true) {
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(Sound obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Sound() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before delete_Sound, so a second call cannot delete again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Sound(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Values go through unchecked; the enum becomes its int value.
  /// </summary>
  public void create(SOUND_FORMAT format, uint size, uint sampleRate) {
    NeoSharpPINVOKE.Sound_create(swigCPtr, (int)format, size, sampleRate);
  }

  /// <summary>
  /// Non-owning, so this wrapper does not release the data.
  /// </summary>
  public SWIGTYPE_p_void getData() {
    System.IntPtr cPtr = NeoSharpPINVOKE.Sound_getData(swigCPtr);
    SWIGTYPE_p_void ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Casts the native int back without checking that it is a defined SOUND_FORMAT.
  /// </summary>
  public SOUND_FORMAT getFormat() {
    SOUND_FORMAT ret = (SOUND_FORMAT)NeoSharpPINVOKE.Sound_getFormat(swigCPtr);
    return ret;
  }

  public uint getSampleRate() {
    uint ret = NeoSharpPINVOKE.Sound_getSampleRate(swigCPtr);
    return ret;
  }

  public uint getSize() {
    uint ret = NeoSharpPINVOKE.Sound_getSize(swigCPtr);
    return ret;
  }

}
