/*
 * Wraps a native sound context with the shared ownership and Dispose scheme, forwarding each
 * virtual method to NeoSharpPINVOKE with the context handle. Buffers and sources are named by
 * unsigned ids. createBuffer, deleteBuffer, createSource and deleteSource take an unsigned-int
 * pointer wrapper for the id, while the rest take the id by value. Only the two calls that pass a
 * Vector3 check for a pending native exception afterward.
 */
using NeoSharp;
public class SoundContext : System.IDisposable {
  /// <summary>
  /// Native context pointer; zeroed by Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SoundContext(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public SoundContext() : this(NeoSharpPINVOKE.new_SoundContext(), true) {
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SoundContext obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SoundContext() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before delete_SoundContext, so repeated calls delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_SoundContext(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual void initContext() {
    NeoSharpPINVOKE.SoundContext_initContext(swigCPtr);
  }

  /// <summary>
  /// Hands the id wrapper's pointer to native code; a null wrapper becomes a zero pointer.
  /// </summary>
  public virtual void createBuffer(SWIGTYPE_p_unsigned_int bufferId) {
    NeoSharpPINVOKE.SoundContext_createBuffer(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(bufferId));
  }

  public virtual void deleteBuffer(SWIGTYPE_p_unsigned_int bufferId) {
    NeoSharpPINVOKE.SoundContext_deleteBuffer(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(bufferId));
  }

  /// <summary>
  /// The Sound goes by handle, so a null sound becomes a zero pointer; no pending-exception check
  /// follows.
  /// </summary>
  public virtual void sendBufferSound(uint bufferId, Sound sound) {
    NeoSharpPINVOKE.SoundContext_sendBufferSound(swigCPtr, bufferId, Sound.getCPtr(sound));
  }

  /// <summary>
  /// The format becomes its int value; data, size and freq go through unchecked.
  /// </summary>
  public virtual void sendBufferData(uint bufferId, SOUND_FORMAT format, SWIGTYPE_p_void data, uint size, uint freq) {
    NeoSharpPINVOKE.SoundContext_sendBufferData(swigCPtr, bufferId, (int)format, SWIGTYPE_p_void.getCPtr(data), size, freq);
  }

  public virtual float getBufferDuration(uint bufferId) {
    float ret = NeoSharpPINVOKE.SoundContext_getBufferDuration(swigCPtr, bufferId);
    return ret;
  }

  /// <summary>
  /// The buffer id goes by value, while the source id goes through the pointer wrapper.
  /// </summary>
  public virtual void createSource(SWIGTYPE_p_unsigned_int sourceId, uint bufferId) {
    NeoSharpPINVOKE.SoundContext_createSource(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(sourceId), bufferId);
  }

  public virtual void deleteSource(SWIGTYPE_p_unsigned_int sourceId) {
    NeoSharpPINVOKE.SoundContext_deleteSource(swigCPtr, SWIGTYPE_p_unsigned_int.getCPtr(sourceId));
  }

  public virtual void enableSourceLoop(uint sourceId) {
    NeoSharpPINVOKE.SoundContext_enableSourceLoop(swigCPtr, sourceId);
  }

  public virtual void disableSourceLoop(uint sourceId) {
    NeoSharpPINVOKE.SoundContext_disableSourceLoop(swigCPtr, sourceId);
  }

  public virtual void setSourceRelative(uint sourceId, bool relative) {
    NeoSharpPINVOKE.SoundContext_setSourceRelative(swigCPtr, sourceId, relative);
  }

  public virtual void setSourceBufferId(uint sourceId, uint bufferId) {
    NeoSharpPINVOKE.SoundContext_setSourceBufferId(swigCPtr, sourceId, bufferId);
  }

  /// <summary>
  /// After the call, any exception queued by native code is thrown here.
  /// </summary>
  public virtual void setSourcePosition(uint sourceId, Vector3 position) {
    NeoSharpPINVOKE.SoundContext_setSourcePosition(swigCPtr, sourceId, Vector3.getCPtr(position));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Radius, pitch, gain, rolloff and offset are floats passed through with no range checks.
  /// </summary>
  public virtual void setSourceRadius(uint sourceId, float radius) {
    NeoSharpPINVOKE.SoundContext_setSourceRadius(swigCPtr, sourceId, radius);
  }

  public virtual void setSourcePitch(uint sourceId, float pitch) {
    NeoSharpPINVOKE.SoundContext_setSourcePitch(swigCPtr, sourceId, pitch);
  }

  public virtual void setSourceGain(uint sourceId, float gain) {
    NeoSharpPINVOKE.SoundContext_setSourceGain(swigCPtr, sourceId, gain);
  }

  public virtual void setSourceRolloff(uint sourceId, float rolloff) {
    NeoSharpPINVOKE.SoundContext_setSourceRolloff(swigCPtr, sourceId, rolloff);
  }

  public virtual void setSourceOffset(uint sourceId, float offset) {
    NeoSharpPINVOKE.SoundContext_setSourceOffset(swigCPtr, sourceId, offset);
  }

  public virtual float getSourceOffset(uint sourceId) {
    float ret = NeoSharpPINVOKE.SoundContext_getSourceOffset(swigCPtr, sourceId);
    return ret;
  }

  public virtual void playSource(uint sourceId) {
    NeoSharpPINVOKE.SoundContext_playSource(swigCPtr, sourceId);
  }

  public virtual void pauseSource(uint sourceId) {
    NeoSharpPINVOKE.SoundContext_pauseSource(swigCPtr, sourceId);
  }

  public virtual void stopSource(uint sourceId) {
    NeoSharpPINVOKE.SoundContext_stopSource(swigCPtr, sourceId);
  }

  public virtual bool isSourcePaused(uint sourceId) {
    bool ret = NeoSharpPINVOKE.SoundContext_isSourcePaused(swigCPtr, sourceId);
    return ret;
  }

  public virtual bool isSourcePlaying(uint sourceId) {
    bool ret = NeoSharpPINVOKE.SoundContext_isSourcePlaying(swigCPtr, sourceId);
    return ret;
  }

  public virtual float getSourceTimePos(uint sourceId) {
    float ret = NeoSharpPINVOKE.SoundContext_getSourceTimePos(swigCPtr, sourceId);
    return ret;
  }

  /// <summary>
  /// The buffers pointer and bufferSize are sent unchecked; nothing here ties the count to the
  /// storage behind the pointer.
  /// </summary>
  public virtual void queueSourceBuffer(uint sourceId, SWIGTYPE_p_unsigned_int buffers, uint bufferSize) {
    NeoSharpPINVOKE.SoundContext_queueSourceBuffer(swigCPtr, sourceId, SWIGTYPE_p_unsigned_int.getCPtr(buffers), bufferSize);
  }

  public virtual void unqueueSourceBuffer(uint sourceId, SWIGTYPE_p_unsigned_int buffers, uint bufferSize) {
    NeoSharpPINVOKE.SoundContext_unqueueSourceBuffer(swigCPtr, sourceId, SWIGTYPE_p_unsigned_int.getCPtr(buffers), bufferSize);
  }

  /// <summary>
  /// Queued and processed counts are read fresh from native code each call.
  /// </summary>
  public virtual uint getSourceBuffersQueued(uint sourceId) {
    uint ret = NeoSharpPINVOKE.SoundContext_getSourceBuffersQueued(swigCPtr, sourceId);
    return ret;
  }

  public virtual uint getSourceBuffersProcessed(uint sourceId) {
    uint ret = NeoSharpPINVOKE.SoundContext_getSourceBuffersProcessed(swigCPtr, sourceId);
    return ret;
  }

  /// <summary>
  /// All three vectors go by handle, and null ones become zero pointers; a pending native exception
  /// is thrown after the call.
  /// </summary>
  public virtual void updateListenerPosition(Vector3 position, Vector3 direction, Vector3 up) {
    NeoSharpPINVOKE.SoundContext_updateListenerPosition(swigCPtr, Vector3.getCPtr(position), Vector3.getCPtr(direction), Vector3.getCPtr(up));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

}
