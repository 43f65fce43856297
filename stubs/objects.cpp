// Stand-in for the native engine behind NeoSharp (see neo.h): cameras, lights, entities, texts,
// scene sounds, physics properties and the scene's loop.
#include "neo.h"

struct Frustum { Vector3 points[8]; };
struct Skybox { std::string path; };

struct OCamera : Object3d {
  float fov = 60, clippingNear = 1, clippingFar = 1000, fogDistance = 0;
  int ortho = 0, fog = 0;
  Vector3 fogColor{1, 1, 1}, clearColor{0, 0, 0};
  unsigned sceneLayer = 0;
  void *renderColorTexture = nullptr, *renderDepthTexture = nullptr;
  Skybox skybox;
  Matrix4x4 view{{1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1}}, proj = view;
  int viewport[4] = {0, 0, 0, 0};
  Frustum frustum{};
  OCamera() { type = TYPE_CAMERA; }
};

struct OLight : Object3d {
  int lightType = 0, shadow = 0;
  unsigned shadowQuality = 256;
  float shadowBias = 0.05f, shadowBlur = 0, radius = 100, intensity = 1, spotAngle = 180, spotExponent = 0;
  Vector3 color{1, 1, 1};
  OLight() { type = TYPE_LIGHT; }
};

struct PhysicsConstraint {
  unsigned constraintId = 0, parentObjectId = 0;
  std::string parentName;
  Vector3 pivot{0, 0, 0}, lowerLinearLimit{0, 0, 0}, upperLinearLimit{0, 0, 0}, lowerAngularLimit{0, 0, 0}, upperAngularLimit{0, 0, 0};
  int disableParentCollision = 0;
};

struct PhysicsValues {
  unsigned shapeId = 0, collisionObjectId = 0;
  int collisionShape = 0, ghost = 0;
  float mass = 0, friction = 0.5f, restitution = 0, linearDamping = 0.01f, angularDamping = 0.01f, angularFactor = 1;
  Vector3 linearFactor{1, 1, 1};
};

// A copy copies the constraint too.
struct PhysicsProperties : PhysicsValues {
  PhysicsConstraint* constraint = nullptr;
  PhysicsProperties() {}
  PhysicsProperties(const PhysicsProperties& p)
      : PhysicsValues(p), constraint(p.constraint ? new PhysicsConstraint(*p.constraint) : nullptr) {}
  ~PhysicsProperties() { delete constraint; }
};

struct Mesh {};

struct OEntity : Object3d {
  void* meshRef = nullptr;
  Mesh mesh;
  unsigned animationId = 0;
  float animationSpeed = 1, currentFrame = 0;
  int shadow = 0, occluder = 0, invisible = 0;
  PhysicsProperties* physics = nullptr;
  Box3d box{};
  explicit OEntity(void* ref) : meshRef(ref) { type = TYPE_ENTITY; }
  OEntity(const OEntity& e)
      : Object3d(e), meshRef(e.meshRef), animationId(e.animationId), animationSpeed(e.animationSpeed),
        currentFrame(e.currentFrame), shadow(e.shadow), occluder(e.occluder), invisible(e.invisible),
        physics(e.physics ? new PhysicsProperties(*e.physics) : nullptr), box(e.box) {}
  ~OEntity() { delete physics; }
  // Without animation data the frame only advances by the speed.
  void update() override { currentFrame += animationSpeed; }
};

struct OText : Object3d {
  void* fontRef;
  std::string text;
  int align = 0;
  float size = 16;
  Vector4 color{1, 1, 1, 1};
  std::vector<float> linesOffset;
  Box3d box{};
  explicit OText(void* ref) : fontRef(ref) { type = TYPE_TEXT; }
};

struct OSound : Object3d {
  void* soundRef;
  int loop = 0, playing = 0;
  explicit OSound(void* ref) : soundRef(ref) { type = TYPE_SOUND; }
};

#define KIND(Cls) \
  API Object3d* Cls##_SWIGUpcast(Cls* o) { return o; } \
  API void delete_##Cls(Cls* o) { delete o; } \
  API int Cls##_getType(Cls* o) { return o->type; }
KIND(OCamera)
KIND(OLight)
KIND(OEntity)
KIND(OText)
KIND(OSound)
API void OLight_updateVisibility(OLight*, void*) {}
API void OEntity_updateVisibility(OEntity*, void*) {}
API void OText_updateVisibility(OText*, void*) {}

// Cameras: projection is the identity, as there is no viewport to project onto.
API OCamera* new_OCamera__SWIG_0() { return new OCamera(); }
API OCamera* new_OCamera__SWIG_1(OCamera* c) { NEEDR(c, nullptr); return new OCamera(*c); }
SETGET(OCamera, float, fov, setFov, getFov)
SETGET(OCamera, float, clippingNear, setClippingNear, getClippingNear)
SETGET(OCamera, float, clippingFar, setClippingFar, getClippingFar)
SETGET(OCamera, float, fogDistance, setFogDistance, getFogDistance)
SETGET(OCamera, int, ortho, enableOrtho, isOrtho)
SETGET(OCamera, int, fog, enableFog, hasFog)
SETGET3(OCamera, fogColor, setFogColor, getFogColor)
SETGET3(OCamera, clearColor, setClearColor, getClearColor)
SETGET(OCamera, unsigned, sceneLayer, setSceneLayer, getSceneLayer)
SETGET(OCamera, void*, renderColorTexture, setRenderColorTexture, getRenderColorTexture)
SETGET(OCamera, void*, renderDepthTexture, setRenderDepthTexture, getRenderDepthTexture)
// Enabling makes the camera current: its view matrix becomes the inverse of its world matrix.
API void OCamera_enable(OCamera* c) { c->view = inverseMatrix(worldMatrix(c)); }
API Matrix4x4* OCamera_getCurrentViewMatrix(OCamera* c) { return &c->view; }
API Matrix4x4* OCamera_getCurrentProjMatrix(OCamera* c) { return &c->proj; }
API int* OCamera_getCurrentViewport(OCamera* c) { return c->viewport; }
API Frustum* OCamera_getFrustum(OCamera* c) { return &c->frustum; }
API Vector3* OCamera_getProjectedPoint(OCamera* c, Vector3* p) { NEEDR(p, nullptr); return new Vector3(transform(c->view, *p, 1)); }
API Vector3* OCamera_getUnProjectedPoint(OCamera* c, Vector3* p) { NEEDR(p, nullptr); return new Vector3(transform(inverseMatrix(c->view), *p, 1)); }
API void OCamera_loadSkybox(OCamera* c, const char* path) { c->skybox.path = str(path); }
API Skybox* OCamera_getSkybox(OCamera* c) { return c->skybox.path.empty() ? nullptr : &c->skybox; }
API void OCamera_drawSkybox(OCamera*) {}
// No audio device: there is no listener to move.
API void OCamera_updateListener(OCamera*) {}

// Lights
API OLight* new_OLight__SWIG_0() { return new OLight(); }
API OLight* new_OLight__SWIG_1(OLight* l) { NEEDR(l, nullptr); return new OLight(*l); }
SETGET(OLight, int, lightType, setLightType, getLightType)
SETGET(OLight, int, shadow, castShadow, isCastingShadow)
SETGET(OLight, unsigned, shadowQuality, setShadowQuality, getShadowQuality)
SETGET(OLight, float, shadowBias, setShadowBias, getShadowBias)
SETGET(OLight, float, shadowBlur, setShadowBlur, getShadowBlur)
SETGET(OLight, float, radius, setRadius, getRadius)
SETGET(OLight, float, intensity, setIntensity, getIntensity)
SETGET(OLight, float, spotAngle, setSpotAngle, getSpotAngle)
SETGET(OLight, float, spotExponent, setSpotExponent, getSpotExponent)
SETGET3(OLight, color, setColor, getColor)
API Vector3* OLight_getFinalColor(OLight* l) { return new Vector3{l->color.x * l->intensity, l->color.y * l->intensity, l->color.z * l->intensity}; }

// Entities
API OEntity* new_OEntity__SWIG_0(void* meshRef) { return new OEntity(meshRef); }
API OEntity* new_OEntity__SWIG_1(OEntity* e) { NEEDR(e, nullptr); return new OEntity(*e); }
API void delete_Mesh(Mesh*) {}
SETGET(OEntity, void*, meshRef, setMeshRef, getMeshRef)
API Mesh* OEntity_getMesh(OEntity* e) { return e->meshRef ? &e->mesh : nullptr; }
API void OEntity_changeAnimation(OEntity* e, unsigned id) { e->animationId = id; e->currentFrame = 0; }
API unsigned OEntity_getAnimationId(OEntity* e) { return e->animationId; }
SETGET(OEntity, float, animationSpeed, setAnimationSpeed, getAnimationSpeed)
SETGET(OEntity, float, currentFrame, setCurrentFrame, getCurrentFrame)
// No mesh animation data is loaded, so no animation has frames left to play.
API int OEntity_isAnimationOver(OEntity*) { return 1; }
SETGET(OEntity, int, shadow, enableShadow, hasShadow)
SETGET(OEntity, int, occluder, enableOccluder, isOccluder)
SETGET(OEntity, int, invisible, setInvisible, isInvisible)
API void OEntity_setActive(OEntity* e, int active) { e->active = active; }
API Box3d* OEntity_getBoundingBox(OEntity* e) { return &e->box; }
API void OEntity_update(OEntity* e) { e->update(); }
API PhysicsProperties* OEntity_createPhysicsProperties(OEntity* e) {
  delete e->physics;
  return e->physics = new PhysicsProperties();
}
API PhysicsProperties* OEntity_getPhysicsProperties(OEntity* e) { return e->physics; }
API void OEntity_deletePhysicsProperties(OEntity* e) { delete e->physics; e->physics = nullptr; }
// No solver: nothing ever collides.
API int OEntity_isColliding__SWIG_0(OEntity*, OEntity*) { return 0; }
API int OEntity_isColliding__SWIG_1(OEntity*) { return 0; }

// Texts: without font metrics every line starts at offset 0 and the bounding box stays empty.
API OText* new_OText__SWIG_0(void* fontRef) { return new OText(fontRef); }
API OText* new_OText__SWIG_1(OText* t) { NEEDR(t, nullptr); return new OText(*t); }
SETGET(OText, void*, fontRef, setFontRef, getFontRef)
API void* OText_getFont(OText*) { return nullptr; }
API void OText_setText(OText* t, const char* text) { t->text = str(text); }
API char* OText_getText(OText* t) { return dupString(t->text); }
API std::vector<float>* OText_getLinesOffset(OText* t) {
  t->linesOffset.assign(std::count(t->text.begin(), t->text.end(), '\n') + 1, 0.0f);
  return &t->linesOffset;
}
SETGET(OText, int, align, setAlign, getAlign)
SETGET(OText, float, size, setSize, getSize)
API void OText_setColor(OText* t, Vector4* c) { NEED(c); t->color = *c; }
API Vector4* OText_getColor(OText* t) { return new Vector4(t->color); }
API Box3d* OText_getBoundingBox(OText* t) { return &t->box; }

// Physics properties and constraints
API PhysicsProperties* new_PhysicsProperties__SWIG_0() { return new PhysicsProperties(); }
API PhysicsProperties* new_PhysicsProperties__SWIG_1(PhysicsProperties* p) { NEEDR(p, nullptr); return new PhysicsProperties(*p); }
API void delete_PhysicsProperties(PhysicsProperties* p) { delete p; }
SETGET(PhysicsProperties, unsigned, shapeId, setShapeId, getShapeId)
SETGET(PhysicsProperties, unsigned, collisionObjectId, setCollisionObjectId, getCollisionObjectId)
SETGET(PhysicsProperties, int, collisionShape, setCollisionShape, getCollisionShape)
SETGET(PhysicsProperties, int, ghost, setGhost, isGhost)
SETGET(PhysicsProperties, float, mass, setMass, getMass)
SETGET(PhysicsProperties, float, friction, setFriction, getFriction)
SETGET(PhysicsProperties, float, restitution, setRestitution, getRestitution)
SETGET(PhysicsProperties, float, linearDamping, setLinearDamping, getLinearDamping)
SETGET(PhysicsProperties, float, angularDamping, setAngularDamping, getAngularDamping)
SETGET(PhysicsProperties, float, angularFactor, setAngularFactor, getAngularFactor)
API void PhysicsProperties_setLinearFactor(PhysicsProperties* p, Vector3* v) { NEED(v); p->linearFactor = *v; }
API Vector3* PhysicsProperties_getLinearFactor(PhysicsProperties* p) { return &p->linearFactor; }
API PhysicsConstraint* PhysicsProperties_createConstraint(PhysicsProperties* p) {
  delete p->constraint;
  return p->constraint = new PhysicsConstraint();
}
API PhysicsConstraint* PhysicsProperties_getConstraint(PhysicsProperties* p) { return p->constraint; }
API void PhysicsProperties_deleteConstraint(PhysicsProperties* p) { delete p->constraint; p->constraint = nullptr; }

API PhysicsConstraint* new_PhysicsConstraint__SWIG_0() { return new PhysicsConstraint(); }
API PhysicsConstraint* new_PhysicsConstraint__SWIG_1(PhysicsConstraint* c) { NEEDR(c, nullptr); return new PhysicsConstraint(*c); }
API void delete_PhysicsConstraint(PhysicsConstraint* c) { delete c; }
SETGET(PhysicsConstraint, unsigned, constraintId, constraintId_set, constraintId_get)
SETGET(PhysicsConstraint, unsigned, parentObjectId, parentObjectId_set, parentObjectId_get)
SETGET(PhysicsConstraint, int, disableParentCollision, disableParentCollision_set, disableParentCollision_get)
API void PhysicsConstraint_parentName_set(PhysicsConstraint* c, std::string* name) { NEED(name); c->parentName = *name; }
API std::string* PhysicsConstraint_parentName_get(PhysicsConstraint* c) { return &c->parentName; }
#define LIMIT(field) \
  API void PhysicsConstraint_##field##_set(PhysicsConstraint* c, Vector3* v) { if (v) c->field = *v; } \
  API Vector3* PhysicsConstraint_##field##_get(PhysicsConstraint* c) { return &c->field; }
LIMIT(pivot)
LIMIT(lowerLinearLimit)
LIMIT(upperLinearLimit)
LIMIT(lowerAngularLimit)
LIMIT(upperAngularLimit)

// The scene's objects of each kind
API OCamera* Scene_addNewCamera__SWIG_0(Scene* s) { return s->add(new OCamera(), s->cameras); }
API OCamera* Scene_addNewCamera__SWIG_1(Scene* s, OCamera* c) { NEEDR(c, nullptr); return s->add(new OCamera(*c), s->cameras); }
API OLight* Scene_addNewLight__SWIG_0(Scene* s) { return s->add(new OLight(), s->lights); }
API OLight* Scene_addNewLight__SWIG_1(Scene* s, OLight* l) { NEEDR(l, nullptr); return s->add(new OLight(*l), s->lights); }
API OEntity* Scene_addNewEntity__SWIG_0(Scene* s, void* meshRef) { return s->add(new OEntity(meshRef), s->entities); }
API OEntity* Scene_addNewEntity__SWIG_1(Scene* s, OEntity* e) { NEEDR(e, nullptr); return s->add(new OEntity(*e), s->entities); }
API OSound* Scene_addNewSound__SWIG_0(Scene* s, void* soundRef) { return s->add(new OSound(soundRef), s->sounds); }
API OSound* Scene_addNewSound__SWIG_1(Scene* s, OSound* o) { NEEDR(o, nullptr); return s->add(new OSound(*o), s->sounds); }
API OText* Scene_addNewText__SWIG_0(Scene* s, void* fontRef) { return s->add(new OText(fontRef), s->texts); }
API OText* Scene_addNewText__SWIG_1(Scene* s, OText* t) { NEEDR(t, nullptr); return s->add(new OText(*t), s->texts); }

// Physics: the scene hands out shape, object and constraint ids; the constraint's parent is the
// entity named by parentName.
API void Scene_prepareCollisionShape(Scene* s, OEntity* e) { if (e && e->physics) e->physics->shapeId = s->nextPhysicsId++; }
API void Scene_prepareCollisionObject(Scene* s, OEntity* e) { if (e && e->physics) e->physics->collisionObjectId = s->nextPhysicsId++; }
API void Scene_prepareConstraints(Scene* s, OEntity* e) {
  if (!e || !e->physics || !e->physics->constraint) return;
  PhysicsConstraint* c = e->physics->constraint;
  c->constraintId = s->nextPhysicsId++;
  for (Object3d* o : s->entities) {
    OEntity* p = static_cast<OEntity*>(o);
    if (!c->parentName.empty() && p->name == c->parentName && p->physics) c->parentObjectId = p->physics->collisionObjectId;
  }
}
API void Scene_preparePhysics(Scene* s) {
  for (Object3d* o : s->entities) {
    Scene_prepareCollisionShape(s, static_cast<OEntity*>(o));
    Scene_prepareCollisionObject(s, static_cast<OEntity*>(o));
  }
  for (Object3d* o : s->entities) Scene_prepareConstraints(s, static_cast<OEntity*>(o));
}
API PhysicsProperties* OEntity_enablePhysics__SWIG_1(OEntity* e) {
  return e->physics ? e->physics : OEntity_createPhysicsProperties(e);
}
API PhysicsProperties* OEntity_enablePhysics__SWIG_0(OEntity* e, Scene* s) {
  OEntity_enablePhysics__SWIG_1(e);
  if (s) {
    Scene_prepareCollisionShape(s, e);
    Scene_prepareCollisionObject(s, e);
    Scene_prepareConstraints(s, e);
  }
  return e->physics;
}
// No solver: a simulation step moves nothing.
API void Scene_updatePhysics(Scene*) {}

// Sounds play nowhere; the scene only keeps which of them are playing.
API void Scene_playLoopSounds(Scene* s) {
  for (Object3d* o : s->sounds) static_cast<OSound*>(o)->playing |= static_cast<OSound*>(o)->loop;
}
API void Scene_stopAllSounds(Scene* s) {
  for (Object3d* o : s->sounds) static_cast<OSound*>(o)->playing = 0;
}
API void Scene_end(Scene* s) { Scene_stopAllSounds(s); }
// Drawing needs a renderer: nothing is drawn.
API void Scene_draw(Scene*, OCamera*) {}
