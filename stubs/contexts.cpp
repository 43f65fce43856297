// Stand-in for the native engine behind NeoSharp (see neo.h): the physics, sound, script and input
// contexts and sound data.
#include "neo.h"
#include <fstream>
#include <iterator>

// Hands out the next id, through id where one is given.
static unsigned handOut(unsigned& next, unsigned* id) {
  if (id) *id = next;
  return next++;
}

// Physics: objects, shapes and constraints are kept, but there is no solver: a simulation step
// moves nothing, and collision and ray tests find nothing.
struct PhysicsObject {
  unsigned shape = 0;
  int ghost = 0, active = 1, kinematic = 0;
  Vector3 position{0, 0, 0}, linearFactor{1, 1, 1}, force{0, 0, 0}, torque{0, 0, 0};
  Quaternion rotation{0, 0, 0, 1};
  float mass = 0, restitution = 0, friction = 0.5f, angularFactor = 1, linearDamping = 0, angularDamping = 0;
  void* userPointer = nullptr;
};
struct PhysicsShape { std::vector<unsigned> children; };
struct PhysicsLink {
  unsigned parent, object;
  Vector3 pivot, lowerLinear{0, 0, 0}, upperLinear{0, 0, 0}, lowerAngular{0, 0, 0}, upperAngular{0, 0, 0};
  int disableParentCollision;
};
struct PhysicsContext {
  unsigned quality = 0, nextId = 1;
  Vector3 gravity{0, 0, -9.81f}, worldMin{0, 0, 0}, worldMax{0, 0, 0};
  std::map<unsigned, PhysicsObject> objects;
  std::map<unsigned, PhysicsShape> shapes;
  std::map<unsigned, PhysicsLink> constraints;
};

API PhysicsContext* new_PhysicsContext() { return new PhysicsContext(); }
API void delete_PhysicsContext(PhysicsContext* c) { delete c; }
API void PhysicsContext_clear(PhysicsContext* c) { c->objects.clear(); c->shapes.clear(); c->constraints.clear(); }
API void PhysicsContext_init(PhysicsContext* c, Vector3* worldMin, Vector3* worldMax) {
  NEED(worldMin);
  NEED(worldMax);
  PhysicsContext_clear(c);
  c->worldMin = *worldMin, c->worldMax = *worldMax;
}
API void PhysicsContext_setSimulationQuality(PhysicsContext* c, unsigned q) { c->quality = q; }
API void PhysicsContext_setWorldGravity(PhysicsContext* c, Vector3* g) { NEED(g); c->gravity = *g; }
API void PhysicsContext_updateSimulation(PhysicsContext*) {}

static void createObject(PhysicsContext* c, unsigned* id, unsigned shape, Vector3* position, Quaternion* rotation, float mass, int ghost) {
  NEED(position);
  NEED(rotation);
  PhysicsObject& o = c->objects[handOut(c->nextId, id)];
  o.shape = shape, o.position = *position, o.rotation = *rotation, o.mass = mass, o.ghost = ghost;
}
API void PhysicsContext_createGhost(PhysicsContext* c, unsigned* id, unsigned shape, Vector3* p, Quaternion* r) { createObject(c, id, shape, p, r, 0, 1); }
API void PhysicsContext_createRigidBody(PhysicsContext* c, unsigned* id, unsigned shape, Vector3* p, Quaternion* r, float mass) { createObject(c, id, shape, p, r, mass, 0); }
API void PhysicsContext_deleteObject(PhysicsContext* c, unsigned* id) { if (id) c->objects.erase(*id); }

#define OBJECT_SET(Name, T, field) \
  API void PhysicsContext_##Name(PhysicsContext* c, unsigned id, T v) { if (PhysicsObject* o = find(c->objects, id)) o->field = v; }
#define OBJECT_FLAG(Name, field, v) \
  API void PhysicsContext_##Name(PhysicsContext* c, unsigned id) { if (PhysicsObject* o = find(c->objects, id)) o->field = v; }
OBJECT_FLAG(activateObject, active, 1)
OBJECT_FLAG(deactivateObject, active, 0)
OBJECT_FLAG(enableObjectKinematic, kinematic, 1)
OBJECT_FLAG(disableObjectKinematic, kinematic, 0)
OBJECT_SET(setObjectShape, unsigned, shape)
OBJECT_SET(setObjectMass, float, mass)
OBJECT_SET(setObjectRestitution, float, restitution)
OBJECT_SET(setObjectFriction, float, friction)
OBJECT_SET(setObjectAngularFactor, float, angularFactor)
OBJECT_SET(setObjectUserPointer, void*, userPointer)
API void PhysicsContext_setObjectLinearFactor(PhysicsContext* c, unsigned id, Vector3* v) {
  NEED(v);
  if (PhysicsObject* o = find(c->objects, id)) o->linearFactor = *v;
}
API void PhysicsContext_setObjectDamping(PhysicsContext* c, unsigned id, float linear, float angular) {
  if (PhysicsObject* o = find(c->objects, id)) o->linearDamping = linear, o->angularDamping = angular;
}
API void PhysicsContext_setObjectTransform(PhysicsContext* c, unsigned id, Vector3* p, Quaternion* r) {
  NEED(p);
  NEED(r);
  if (PhysicsObject* o = find(c->objects, id)) o->position = *p, o->rotation = *r;
}
API void PhysicsContext_getObjectTransform(PhysicsContext* c, unsigned id, Vector3* p, Quaternion* r) {
  PhysicsObject* o = find(c->objects, id);
  if (o && p) *p = o->position;
  if (o && r) *r = o->rotation;
}
API void* PhysicsContext_getObjectUserPointer(PhysicsContext* c, unsigned id) {
  PhysicsObject* o = find(c->objects, id);
  return o ? o->userPointer : nullptr;
}
#define FORCE(Add, Get, field) \
  API void PhysicsContext_##Add(PhysicsContext* c, unsigned id, Vector3* v) { \
    NEED(v); \
    if (PhysicsObject* o = find(c->objects, id)) o->field = {o->field.x + v->x, o->field.y + v->y, o->field.z + v->z}; \
  } \
  API void PhysicsContext_##Get(PhysicsContext* c, unsigned id, Vector3* out) { \
    PhysicsObject* o = find(c->objects, id); \
    if (o && out) *out = o->field; \
  }
FORCE(addCentralForce, getCentralForce, force)
FORCE(addTorque, getTorque, torque)
API void PhysicsContext_clearForces(PhysicsContext* c, unsigned id) {
  if (PhysicsObject* o = find(c->objects, id)) o->force = o->torque = {0, 0, 0};
}
API int PhysicsContext_isObjectInCollision__SWIG_0(PhysicsContext*, unsigned, unsigned*, unsigned) { return 0; }
API int PhysicsContext_isObjectInCollision__SWIG_1(PhysicsContext*, unsigned, unsigned*) { return 0; }
API int PhysicsContext_isObjectInCollision__SWIG_2(PhysicsContext*, unsigned) { return 0; }
API int PhysicsContext_isObjectsCollision(PhysicsContext*, unsigned, unsigned) { return 0; }
API int PhysicsContext_isRayHit__SWIG_3(PhysicsContext*, Vector3* start, Vector3* end) {
  NEEDR(start, 0);
  NEEDR(end, 0);
  return 0;
}
API int PhysicsContext_isRayHit__SWIG_2(PhysicsContext* c, Vector3* s, Vector3* e, unsigned*) { return PhysicsContext_isRayHit__SWIG_3(c, s, e); }
API int PhysicsContext_isRayHit__SWIG_1(PhysicsContext* c, Vector3* s, Vector3* e, unsigned*, Vector3*) { return PhysicsContext_isRayHit__SWIG_3(c, s, e); }
API int PhysicsContext_isRayHit__SWIG_0(PhysicsContext* c, Vector3* s, Vector3* e, unsigned*, Vector3*, Vector3*) { return PhysicsContext_isRayHit__SWIG_3(c, s, e); }

static void createShape(PhysicsContext* c, unsigned* id) { c->shapes[handOut(c->nextId, id)]; }
API void PhysicsContext_createMultiShape(PhysicsContext* c, unsigned* id) { createShape(c, id); }
API void PhysicsContext_createBoxShape(PhysicsContext* c, unsigned* id, Vector3* scale) { NEED(scale); createShape(c, id); }
API void PhysicsContext_createSphereShape(PhysicsContext* c, unsigned* id, float) { createShape(c, id); }
API void PhysicsContext_createConeShape(PhysicsContext* c, unsigned* id, float, float) { createShape(c, id); }
API void PhysicsContext_createCapsuleShape(PhysicsContext* c, unsigned* id, float, float) { createShape(c, id); }
API void PhysicsContext_createCylinderShape(PhysicsContext* c, unsigned* id, float, float) { createShape(c, id); }
API void PhysicsContext_createConvexHullShape__SWIG_1(PhysicsContext* c, unsigned* id, Vector3*, unsigned) { createShape(c, id); }
API void PhysicsContext_createConvexHullShape__SWIG_0(PhysicsContext* c, unsigned* id, Vector3* vertices, unsigned, Vector3* scale) {
  NEED(vertices);
  NEED(scale);
  createShape(c, id);
}
API void PhysicsContext_createTriangleMeshShape__SWIG_1(PhysicsContext* c, unsigned* id, Vector3*, unsigned, void*, unsigned, int) { createShape(c, id); }
API void PhysicsContext_createTriangleMeshShape__SWIG_0(PhysicsContext* c, unsigned* id, Vector3* vertices, unsigned, void*, unsigned, int, Vector3* scale) {
  NEED(vertices);
  NEED(scale);
  createShape(c, id);
}
API void PhysicsContext_deleteShape(PhysicsContext* c, unsigned* id) { if (id) c->shapes.erase(*id); }
API void PhysicsContext_addChildShape(PhysicsContext* c, unsigned multi, unsigned shape, Vector3* p, Quaternion* r) {
  NEED(p);
  NEED(r);
  if (PhysicsShape* s = find(c->shapes, multi)) s->children.push_back(shape);
}
API void PhysicsContext_createConstraint(PhysicsContext* c, unsigned* id, unsigned parent, unsigned object, Vector3* pivot, int disableParentCollision) {
  NEED(pivot);
  PhysicsLink& l = c->constraints[handOut(c->nextId, id)];
  l.parent = parent, l.object = object, l.pivot = *pivot, l.disableParentCollision = disableParentCollision;
}
API void PhysicsContext_setLinearLimit(PhysicsContext* c, unsigned id, Vector3* lower, Vector3* upper) {
  NEED(lower);
  NEED(upper);
  if (PhysicsLink* l = find(c->constraints, id)) l->lowerLinear = *lower, l->upperLinear = *upper;
}
API void PhysicsContext_setAngularLimit(PhysicsContext* c, unsigned id, Vector3* lower, Vector3* upper) {
  NEED(lower);
  NEED(upper);
  if (PhysicsLink* l = find(c->constraints, id)) l->lowerAngular = *lower, l->upperAngular = *upper;
}
API void PhysicsContext_deleteConstraint(PhysicsContext* c, unsigned* id) { if (id) c->constraints.erase(*id); }

// Sound: buffers and sources are kept, but there is no audio device: nothing is heard, a playing
// source does not advance, and no queued buffer is ever processed.
static unsigned bytesPerFrame(int format) { return (format == 0) ? 1 : (format == 3) ? 4 : 2; }

struct Sound {
  int format = 0;
  unsigned sampleRate = 0;
  std::vector<char> data;
};
API Sound* new_Sound() { return new Sound(); }
API void delete_Sound(Sound* s) { delete s; }
API void Sound_create(Sound* s, int format, unsigned size, unsigned sampleRate) {
  s->format = format, s->sampleRate = sampleRate;
  s->data.assign(size, 0);
}
API void* Sound_getData(Sound* s) { return s->data.empty() ? nullptr : s->data.data(); }
API int Sound_getFormat(Sound* s) { return s->format; }
API unsigned Sound_getSampleRate(Sound* s) { return s->sampleRate; }
API unsigned Sound_getSize(Sound* s) { return s->data.size(); }

enum { STOPPED, PLAYING, PAUSED };
struct SoundSource {
  unsigned buffer = 0;
  int loop = 0, relative = 0, state = STOPPED;
  Vector3 position{0, 0, 0};
  float radius = 0, pitch = 1, gain = 1, rolloff = 1, offset = 0;
  std::vector<unsigned> queue;
};
struct SoundContext {
  unsigned nextId = 1;
  std::map<unsigned, Sound> buffers;
  std::map<unsigned, SoundSource> sources;
  Vector3 listener[3];
};

API SoundContext* new_SoundContext() { return new SoundContext(); }
API void delete_SoundContext(SoundContext* c) { delete c; }
API void SoundContext_initContext(SoundContext*) {}
API void SoundContext_createBuffer(SoundContext* c, unsigned* id) { c->buffers[handOut(c->nextId, id)]; }
API void SoundContext_deleteBuffer(SoundContext* c, unsigned* id) { if (id) c->buffers.erase(*id); }
API void SoundContext_sendBufferSound(SoundContext* c, unsigned id, Sound* s) {
  Sound* b = find(c->buffers, id);
  if (b && s) *b = *s;
}
API void SoundContext_sendBufferData(SoundContext* c, unsigned id, int format, void* data, unsigned size, unsigned freq) {
  Sound* b = find(c->buffers, id);
  if (!b) return;
  Sound_create(b, format, size, freq);
  if (data) memcpy(b->data.data(), data, size);
}
API float SoundContext_getBufferDuration(SoundContext* c, unsigned id) {
  Sound* b = find(c->buffers, id);
  return (b && b->sampleRate) ? (float)b->data.size() / bytesPerFrame(b->format) / b->sampleRate : 0;
}
API void SoundContext_createSource(SoundContext* c, unsigned* id, unsigned buffer) { c->sources[handOut(c->nextId, id)].buffer = buffer; }
API void SoundContext_deleteSource(SoundContext* c, unsigned* id) { if (id) c->sources.erase(*id); }
#define SOURCE_SET(Name, T, field) \
  API void SoundContext_##Name(SoundContext* c, unsigned id, T v) { if (SoundSource* s = find(c->sources, id)) s->field = v; }
#define SOURCE_GET(Name, T, expr) \
  API T SoundContext_##Name(SoundContext* c, unsigned id) { SoundSource* s = find(c->sources, id); return s ? (expr) : 0; }
#define SOURCE_DO(Name, stmt) \
  API void SoundContext_##Name(SoundContext* c, unsigned id) { if (SoundSource* s = find(c->sources, id)) { stmt; } }
SOURCE_DO(enableSourceLoop, s->loop = 1)
SOURCE_DO(disableSourceLoop, s->loop = 0)
SOURCE_DO(playSource, s->state = PLAYING)
SOURCE_DO(pauseSource, if (s->state == PLAYING) s->state = PAUSED)
SOURCE_DO(stopSource, s->state = STOPPED; s->offset = 0)
SOURCE_SET(setSourceRelative, int, relative)
SOURCE_SET(setSourceBufferId, unsigned, buffer)
SOURCE_SET(setSourceRadius, float, radius)
SOURCE_SET(setSourcePitch, float, pitch)
SOURCE_SET(setSourceGain, float, gain)
SOURCE_SET(setSourceRolloff, float, rolloff)
SOURCE_SET(setSourceOffset, float, offset)
SOURCE_GET(getSourceOffset, float, s->offset)
SOURCE_GET(getSourceTimePos, float, s->offset)
SOURCE_GET(isSourcePaused, int, s->state == PAUSED)
SOURCE_GET(isSourcePlaying, int, s->state == PLAYING)
SOURCE_GET(getSourceBuffersQueued, unsigned, (unsigned)s->queue.size())
SOURCE_GET(getSourceBuffersProcessed, unsigned, 0)
API void SoundContext_setSourcePosition(SoundContext* c, unsigned id, Vector3* p) {
  NEED(p);
  if (SoundSource* s = find(c->sources, id)) s->position = *p;
}
API void SoundContext_queueSourceBuffer(SoundContext* c, unsigned id, unsigned* buffers, unsigned n) {
  SoundSource* s = find(c->sources, id);
  if (s && buffers) s->queue.insert(s->queue.end(), buffers, buffers + n);
}
// Takes up to n buffers off the front of the queue and writes their ids to buffers.
API void SoundContext_unqueueSourceBuffer(SoundContext* c, unsigned id, unsigned* buffers, unsigned n) {
  SoundSource* s = find(c->sources, id);
  if (!s || !buffers) return;
  n = std::min<unsigned>(n, s->queue.size());
  std::copy(s->queue.begin(), s->queue.begin() + n, buffers);
  s->queue.erase(s->queue.begin(), s->queue.begin() + n);
}
API void SoundContext_updateListenerPosition(SoundContext* c, Vector3* position, Vector3* direction, Vector3* up) {
  NEED(position);
  NEED(direction);
  NEED(up);
  c->listener[0] = *position, c->listener[1] = *direction, c->listener[2] = *up;
}

// Script: no interpreter. A run reports whether there was something to run; functions are names
// registered with addFunction; pushed values form the argument list that the get calls read.
enum { ARG_INT, ARG_FLOAT, ARG_BOOL, ARG_STRING, ARG_POINTER, ARG_INTS, ARG_FLOATS };
struct ScriptArg {
  int kind;
  double number;
  std::string text;
  void* pointer;
  std::vector<int> ints;
  std::vector<float> floats;
};
struct ScriptContext {
  std::map<std::string, void*> functions;
  std::vector<ScriptArg> args;
  int calling = 0, running = 0;
};

API ScriptContext* new_ScriptContext() { return new ScriptContext(); }
API void delete_ScriptContext(ScriptContext* c) { delete c; }
API void ScriptContext_init(ScriptContext* c) { *c = ScriptContext(); }
API int ScriptContext_runString(ScriptContext* c, const char* s) { return c->running = !str(s).empty(); }
API int ScriptContext_runScript(ScriptContext* c, const char* filename) {
  std::ifstream in(str(filename));
  return c->running = in && in.peek() != std::ifstream::traits_type::eof();
}
API int ScriptContext_isRunning(ScriptContext* c) { return c->running; }
API void ScriptContext_addFunction(ScriptContext* c, const char* name, void* f) { c->functions[str(name)] = f; }
API int ScriptContext_startCallFunction(ScriptContext* c, const char* name) {
  c->args.clear();
  return c->calling = c->functions.count(str(name)) > 0;
}
API int ScriptContext_endCallFunction__SWIG_0(ScriptContext* c, int) {
  int called = c->calling;
  c->calling = 0;
  return called;
}
API int ScriptContext_endCallFunction__SWIG_1(ScriptContext* c) { return ScriptContext_endCallFunction__SWIG_0(c, 0); }
API void ScriptContext_callFunction(ScriptContext* c, const char* name) {
  ScriptContext_startCallFunction(c, name);
  ScriptContext_endCallFunction__SWIG_1(c);
}
API int ScriptContext_isFunctionOk(ScriptContext* c, const char* name, unsigned args) {
  return c->functions.count(str(name)) && c->args.size() >= args;
}
API unsigned ScriptContext_getArgsNumber(ScriptContext* c) { return c->args.size(); }

static ScriptArg* arg(ScriptContext* c, unsigned i) { return i < c->args.size() ? &c->args[i] : nullptr; }
static void push(ScriptContext* c, int kind, double number, const std::string& text = "", void* pointer = nullptr) {
  c->args.push_back({kind, number, text, pointer, {}, {}});
}
API void ScriptContext_pushInteger(ScriptContext* c, int v) { push(c, ARG_INT, v); }
API void ScriptContext_pushFloat(ScriptContext* c, float v) { push(c, ARG_FLOAT, v); }
API void ScriptContext_pushBoolean(ScriptContext* c, int v) { push(c, ARG_BOOL, v != 0); }
API void ScriptContext_pushString(ScriptContext* c, const char* s) { push(c, ARG_STRING, 0, str(s)); }
API void ScriptContext_pushPointer(ScriptContext* c, void* p) { push(c, ARG_POINTER, 0, "", p); }
API void ScriptContext_pushIntArray(ScriptContext* c, int* values, unsigned n) {
  push(c, ARG_INTS, 0);
  if (values) c->args.back().ints.assign(values, values + n);
}
API void ScriptContext_pushFloatArray(ScriptContext* c, float* values, unsigned n) {
  push(c, ARG_FLOATS, 0);
  if (values) c->args.back().floats.assign(values, values + n);
}
API int ScriptContext_isNumber(ScriptContext* c, unsigned i) {
  ScriptArg* a = arg(c, i);
  return a && (a->kind == ARG_INT || a->kind == ARG_FLOAT);
}
API int ScriptContext_getInteger(ScriptContext* c, unsigned i) { ScriptArg* a = arg(c, i); return a ? (int)a->number : 0; }
API float ScriptContext_getFloat(ScriptContext* c, unsigned i) { ScriptArg* a = arg(c, i); return a ? (float)a->number : 0; }
API int ScriptContext_getBoolean(ScriptContext* c, unsigned i) { ScriptArg* a = arg(c, i); return a && a->number != 0; }
API char* ScriptContext_getString(ScriptContext* c, unsigned i) { ScriptArg* a = arg(c, i); return dupString(a ? a->text : ""); }
API void* ScriptContext_getPointer(ScriptContext* c, unsigned i) { ScriptArg* a = arg(c, i); return a ? a->pointer : nullptr; }
API void ScriptContext_getIntArray(ScriptContext* c, unsigned i, int* values, unsigned n) {
  ScriptArg* a = arg(c, i);
  if (a && values) std::copy_n(a->ints.begin(), std::min<size_t>(n, a->ints.size()), values);
}
API void ScriptContext_getFloatArray(ScriptContext* c, unsigned i, float* values, unsigned n) {
  ScriptArg* a = arg(c, i);
  if (a && values) std::copy_n(a->floats.begin(), std::min<size_t>(n, a->floats.size()), values);
}

// Input: keys and axes that were created, properties, touches. A flush ends the frame: it clears
// the keys' down and up edges and zeroes the axes created with flush.
enum { TOUCH_NONE, TOUCH_BEGIN, TOUCH_UPDATE, TOUCH_END, TOUCH_CANCEL };
struct Key { int pressed = 0, down = 0, up = 0; };
struct Axis { float value = 0; int flush = 0; };
struct Touch { Vector2 position{0, 0}, last{0, 0}; int phase = TOUCH_NONE; };
struct InputContext {
  std::map<std::string, Key> keys;
  std::map<std::string, Axis> axes;
  std::map<std::string, int> properties;
  std::map<int, Touch> touches;
};

API InputContext* new_InputContext() { return new InputContext(); }
API void delete_InputContext(InputContext* c) { delete c; }
API void InputContext_createKey(InputContext* c, const char* name) { c->keys[str(name)]; }
API void InputContext_createAxis__SWIG_0(InputContext* c, const char* name, int flush) { c->axes[str(name)].flush = flush; }
API void InputContext_createAxis__SWIG_1(InputContext* c, const char* name) { InputContext_createAxis__SWIG_0(c, name, 0); }
API void InputContext_createProperty(InputContext* c, const char* name) { c->properties[str(name)]; }
API void InputContext_downKey(InputContext* c, const char* name) {
  Key* k = find(c->keys, str(name));
  if (k && !k->pressed) k->pressed = k->down = 1;
}
API void InputContext_upKey(InputContext* c, const char* name) {
  Key* k = find(c->keys, str(name));
  if (k && k->pressed) k->pressed = 0, k->up = 1;
}
API int InputContext_isKeyPressed(InputContext* c, const char* name) { Key* k = find(c->keys, str(name)); return k && k->pressed; }
API int InputContext_onKeyDown(InputContext* c, const char* name) { Key* k = find(c->keys, str(name)); return k && k->down; }
API int InputContext_onKeyUp(InputContext* c, const char* name) { Key* k = find(c->keys, str(name)); return k && k->up; }
API void InputContext_setAxis(InputContext* c, const char* name, float v) { if (Axis* a = find(c->axes, str(name))) a->value = v; }
API float InputContext_getAxis(InputContext* c, const char* name) { Axis* a = find(c->axes, str(name)); return a ? a->value : 0; }
API void InputContext_setProperty(InputContext* c, const char* name, int v) { if (int* p = find(c->properties, str(name))) *p = v; }
API int InputContext_getProperty(InputContext* c, const char* name) { int* p = find(c->properties, str(name)); return p ? *p : 0; }

static void touch(InputContext* c, int id, Vector2* point, int phase) {
  NEED(point);
  Touch& t = c->touches[id];
  t.last = phase == TOUCH_BEGIN ? *point : t.position;
  t.position = *point, t.phase = phase;
}
API void InputContext_beginTouch(InputContext* c, int id, Vector2* p) { touch(c, id, p, TOUCH_BEGIN); }
API void InputContext_updateTouch(InputContext* c, int id, Vector2* p) { touch(c, id, p, TOUCH_UPDATE); }
API void InputContext_endTouch(InputContext* c, int id, Vector2* p) { touch(c, id, p, TOUCH_END); }
API void InputContext_cancelTouch(InputContext* c, int id, Vector2* p) { touch(c, id, p, TOUCH_CANCEL); }
static Touch touchOf(InputContext* c, int id) {
  Touch* t = find(c->touches, id);
  return t ? *t : Touch();
}
API Vector2* InputContext_getTouchPosition(InputContext* c, int id) { return new Vector2(touchOf(c, id).position); }
API Vector2* InputContext_getLastTouchPosition(InputContext* c, int id) { return new Vector2(touchOf(c, id).last); }
API int InputContext_getTouchPhase(InputContext* c, int id) { return touchOf(c, id).phase; }
API void InputContext_flush(InputContext* c) {
  for (auto& k : c->keys) k.second.down = k.second.up = 0;
  for (auto& a : c->axes)
    if (a.second.flush) a.second.value = 0;
}
