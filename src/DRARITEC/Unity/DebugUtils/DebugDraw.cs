/*
 * Draws debug shapes such as circles, boxes and capsules through one shared instance. Each shape
 * method turns its parameters into world-space points, usually by mapping a unit shape through a
 * position/rotation/scale matrix, and passes them to one of two delegates: an outline callback or
 * a filled-triangle callback. SetRendererType swaps those delegates between immediate GL drawing
 * in world or pixel space, Debug.DrawLine and Gizmos, so the same shape calls serve each back end.
 * Color, EdgeCount, Duration and DepthTest are read at draw time by the shape builders and
 * renderers.
 */
using UnityEngine;

namespace DRARITEC.Unity.DebugUtils {
    public class DebugDraw {
        /// <summary>
        /// Receives the finished points of an outline; closed asks for an extra segment from the
        /// last point back to the first.
        /// </summary>
        private delegate void RenderLinesCallback(Vector3[] points, bool closed);
        /// <summary>
        /// Receives polygon points that are drawn as a triangle fan around the first point.
        /// </summary>
        private delegate void RenderTrianglesCallback(Vector3[] points);

        /// <summary>
        /// Back ends chosen by SetRendererType: GL draws in world space, GL2D in screen pixels,
        /// DEBUG through Debug.DrawLine and GIZMO through Gizmos; DEBUG and GIZMO draw outlines
        /// only.
        /// </summary>
        public enum RendererType {
            GL,
            GL2D,
            DEBUG,
            GIZMO
        }

        //--------------------------------------------------------------------------------------------
        // Static properties and methods
        //--------------------------------------------------------------------------------------------

        public static DebugDraw Instance { get; private set; }
        
        /// <summary>
        /// Runs on first use of the type, so the settings lookup in InitRenderers happens at that
        /// moment; the defaults give white, 16-sided circles, 0.1-second Debug lines and depth
        /// testing.
        /// </summary>
        static DebugDraw() {
            Instance = new DebugDraw();
            Instance.SetRendererType(RendererType.GL);
            Instance.InitRenderers();
            Instance.Color = Color.white;
            Instance.EdgeCount = 16;
            Instance.Duration = 0.1f;
            Instance.DepthTest = true;
        }

        private DebugDraw() {}
        
        //--------------------------------------------------------------------------------------------
        // Properties
        //--------------------------------------------------------------------------------------------

        public Color Color { get; set; }
        
        /// <summary>
        /// Segments per circle; CapsuleProjection uses EdgeCount / 2 + 1 steps per half and
        /// StarFilled doubles it. At 0, Circle builds an empty array and PolyLine only logs a
        /// warning.
        /// </summary>
        public int EdgeCount { get; set; }

        /// <summary>
        /// Seconds a line stays visible; only the DEBUG back end reads it.
        /// </summary>
        public float Duration { get; set; }

        /// <summary>
        /// Picks the depth-tested GL material and is passed to Debug.DrawLine; the GIZMO back end
        /// does not read it.
        /// </summary>
        public bool DepthTest { get; set; }

        //--------------------------------------------------------------------------------------------
        // Shape draw methods
        //--------------------------------------------------------------------------------------------
        
        public void Line(Vector3 start, Vector3 end) {
            // A two-point open outline, so no point-count check is needed here.
            _currentRenderLinesCallback(new [] { start, end }, false);            
        }
        
        public void PolyLine(Vector3[] points, bool closed = false) {
            // Fewer than two points cannot form a segment, so the call only logs a warning.
            if (points.Length < 2) {
                Debug.LogWarning("DebugDraw::PolyLine: Not enough points: " + points.Length);
                return;
            }
            
            // Two points go through Line, which ignores closed: closing would only redraw the same
            // segment backwards.
            if (points.Length == 2) {
                Line(points[0], points[1]);
                return;
            }
            
            _currentRenderLinesCallback(points, closed);
        }

        //--------------------------------------------------------------------------------------------
        
        public void Polygon(Vector3[] points) {
            // A single point becomes a zero-length line; an empty array falls through to the fan,
            // which then emits no triangles.
            if (points.Length == 1) {
                Line(points[0], points[0]);
                return;
            }

            if (points.Length == 2) {
                Line(points[0], points[1]);
                return;
            }
            
            // Three or more points are filled as a fan from points[0], so the shape fills
            // correctly when it is convex or star-shaped around that point, as StarFilled
            // arranges.
            _currentRenderTrianglesCallback(points);
        }

        public void Circle(Vector3 position, Quaternion rotation, float radius) {
            var points = new Vector3[EdgeCount];
            // EdgeCount 16 gives a step of π/8, that is 22.5° between neighbouring points.
            var angleStep = Mathf.PI * 2 / EdgeCount;
            // Uniform scale by radius lets the loop work on the unit circle; the circle lies in
            // the local XY plane, so its normal is the rotation's Z axis.
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one * radius);

            for (var i = 0; i < EdgeCount; i++) {
                var a = i * angleStep;
                points[i] = matShape.MultiplyPoint3x4(new Vector2(Mathf.Cos(a), Mathf.Sin(a)));
            }

            // Closed so the last point joins the first; no point repeats the angle 2π.
            PolyLine(points, true);
        }

        public void CircleFilled(Vector3 position, Quaternion rotation, float radius) {
            var points = new Vector3[EdgeCount];
            var angleStep = Mathf.PI * 2 / EdgeCount;
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one * radius);

            for (var i = 0; i < EdgeCount; i++) {
                var a = i * angleStep;
                points[i] = matShape.MultiplyPoint3x4(new Vector2(Mathf.Cos(a), Mathf.Sin(a)));
            }

            // The same points as Circle, filled as a fan from the point at angle 0.
            Polygon(points);            
        }

        //--------------------------------------------------------------------------------------------

        public void StarFilled(Vector3 position, Quaternion rotation, float minRadius, float maxRadius) {
            // Each tip needs an outer and an inner vertex, so EdgeCount 16 gives 32 vertices, 16
            // tips and a step of π/16.
            var pointCount = EdgeCount * 2;
            // Two extra slots: index 0 for the center and one for the repeated first vertex that
            // closes the fan.
            var points = new Vector3[pointCount + 2];
            var angleStep = Mathf.PI * 2 / pointCount;
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one * maxRadius);
            
            // The center is the fan's hub, so every triangle starts at position.
            points[0] = matShape.MultiplyPoint3x4(Vector3.zero);
            // Inner vertices are scaled relative to maxRadius because the matrix already scales by
            // maxRadius; minRadius 0.5 with maxRadius 2 gives 0.25.
            var minScale = minRadius / maxRadius;
            // Runs pointCount + 1 times so the last vertex, at angle 2π, repeats the first outer
            // tip and the final triangle closes the star.
            for (var i = 0; i < pointCount + 1; i += 1) {
                var a = i * angleStep;
                // Even indices are tips at full radius, odd ones are the inner notches.
                var s = (i & 1) == 0 ? 1f : minScale;
                points[i + 1] =  matShape.MultiplyPoint3x4(new Vector2(Mathf.Cos(a), Mathf.Sin(a)) * s);
            }
            
            Polygon(points);
        }

        //--------------------------------------------------------------------------------------------
        
        public void Rectangle(Vector3 position, Quaternion rotation, Rect rect) {
            // Scale one keeps rect in world units; rect lies in the local XY plane at z 0, offset
            // from position by its own x and y.
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one);
            var points = new Vector3[4];
            // Corners go counterclockwise from (xMin, yMin), so consecutive points share an edge
            // and the closed outline follows the border.
            points[0] = matShape.MultiplyPoint3x4(new Vector3(rect.xMin, rect.yMin, 0));
            points[1] = matShape.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMin, 0));
            points[2] = matShape.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMax, 0));            
            points[3] = matShape.MultiplyPoint3x4(new Vector3(rect.xMin, rect.yMax, 0));
            PolyLine(points, true);
        }

        public void RectangleFilled(Vector3 position, Quaternion rotation, Rect rect) {
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one);
            var points = new Vector3[4];
            points[0] = matShape.MultiplyPoint3x4(new Vector3(rect.xMin, rect.yMin, 0));
            points[1] = matShape.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMin, 0));
            points[2] = matShape.MultiplyPoint3x4(new Vector3(rect.xMax, rect.yMax, 0));            
            points[3] = matShape.MultiplyPoint3x4(new Vector3(rect.xMin, rect.yMax, 0));
            // Four corners in border order give the fan triangles (0,1,2) and (0,2,3), which
            // together cover the rectangle.
            Polygon(points);
        }

        //--------------------------------------------------------------------------------------------

        public void Box(Vector3 position, Quaternion rotation, Bounds bounds) {
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one);
            var points = new Vector3[4];
            var points2 = new Vector3[4];
            // Corners come from bounds.min and bounds.max, so bounds.center acts as a local offset
            // that turns with the box around position.
            var min = bounds.min;
            var max = bounds.max;
            // points is the face at max.z and points2 the face at min.z, each listed in the same
            // corner order.
            points[0] = matShape.MultiplyPoint3x4(new Vector3(max.x, max.y, max.z));
            points[1] = matShape.MultiplyPoint3x4(new Vector3(max.x, min.y, max.z));
            points[2] = matShape.MultiplyPoint3x4(new Vector3(min.x, min.y, max.z));            
            points[3] = matShape.MultiplyPoint3x4(new Vector3(min.x, max.y, max.z));
            points2[0] = matShape.MultiplyPoint3x4(new Vector3(max.x, max.y, min.z));
            points2[1] = matShape.MultiplyPoint3x4(new Vector3(max.x, min.y, min.z));
            points2[2] = matShape.MultiplyPoint3x4(new Vector3(min.x, min.y, min.z));            
            points2[3] = matShape.MultiplyPoint3x4(new Vector3(min.x, max.y, min.z));            
            PolyLine(points, true);
            PolyLine(points2, true);
            // Matching indices are the same x-y corner on both faces, so these four lines are the
            // remaining edges, giving twelve in all.
            for (var i = 0; i < 4; i++) {
                Line(points[i], points2[i]);
            }
        }
        
        public void BoxCollider(BoxCollider collider) {
            var transform = collider.transform;
            // The size is multiplied by localScale, and the box is placed at the transform's
            // position and rotation with collider.center as its local offset.
            Box(transform.position, transform.rotation, new Bounds(collider.center, Vector3.Scale(collider.size, transform.localScale)));
        }

        //--------------------------------------------------------------------------------------------

        public void Sphere(Vector3 position, Quaternion rotation, float radius) {            
            // Three great circles: the base circle lies in local XY, the 90° turn about Y puts one
            // in YZ and the 90° turn about X puts one in XZ.
            Circle(position, rotation, radius);
            Circle(position, rotation * Quaternion.Euler(0, 90, 0), radius);
            Circle(position, rotation * Quaternion.Euler(90, 0, 0), radius);            
        }
        
        public void SphereCollider(SphereCollider collider) {
            var transform = collider.transform;
            // collider.center is brought into world space by rotating it; the radius is used as
            // stored on the collider.
            Sphere(transform.position + transform.rotation * collider.center, transform.rotation, collider.radius);
        }

        //--------------------------------------------------------------------------------------------

        public void CapsuleProjection(Vector3 position, Quaternion rotation, float radius, float height) {
            // height becomes the straight section between the two half circles; a height under one
            // diameter gives 0, and the outline is then a full circle.
            height = Mathf.Max(0, height - radius * 2f);
            
            var matShape = Matrix4x4.TRS(position, rotation, Vector3.one * radius);
            // EdgeCount 16 gives 9 points per half, 18 points; the step is π/8, so half turns meet
            // the straight sides.
            var angleSteps = EdgeCount / 2 + 1;
            // Integer division rounds odd counts down: EdgeCount 15 gives 8 steps per half, a step
            // of π/7 and 16 points.
            var pointCount = angleSteps * 2;
            var points = new Vector3[pointCount];
            var angleStep = Mathf.PI / (angleSteps - 1);            
            // Divided by radius because matShape scales by radius afterwards; height 3 with radius
            // 1 leaves 1 of straight section and an offset of 0.5.
            var offset = new Vector2(0, height / 2 / radius);
            
            // Upper half: angles 0 to π, lifted by offset.
            for (var i = 0; i < angleSteps; i++) {
                var a = i * angleStep;
                var point = new Vector2(Mathf.Cos(a), Mathf.Sin(a)) + offset;
                points[i] = matShape.MultiplyPoint3x4(point);
            }

            offset = -offset;
            for (var i = angleSteps; i < pointCount; i++) {
                // i - 1 restarts at angle π for i = angleSteps and ends at 2π, so the lower half
                // continues from the left side round to the right.
                var a = (i - 1) * angleStep;
                var point = new Vector2(Mathf.Cos(a), Mathf.Sin(a)) + offset;
                points[i] = matShape.MultiplyPoint3x4(point);
            }

            // Closing joins the 2π point to the point at 0, drawing the right straight side; the
            // left side is the segment between the two halves at π.
            PolyLine(points, true);
        }
        
        public void Capsule(Vector3 position, Quaternion rotation, float radius, float height, int direction) {
            // Indices 0, 1 and 2 turn the local Y axis onto X, Y and Z, matching the axis
            // numbering of CapsuleCollider.direction; other values are clamped into that range.
            var dir = new[] { Quaternion.Euler(0, 0, 90), Quaternion.identity, Quaternion.Euler(90, 0, 0) };
            var rot = rotation * dir[Mathf.Clamp(direction, 0, 2)];
            var cylinderHeight = Mathf.Max(0, height - radius * 2f);
            
            // CapsuleProjection takes the full height and subtracts the diameter itself; the
            // second call draws the same outline turned 90° about the capsule axis.
            CapsuleProjection(position, rot, radius, height);
            CapsuleProjection(position, rot * Quaternion.Euler(0, 90, 0), radius, height);
            // The rings sit where the straight section meets each half sphere.
            var offset = rot * Vector3.up * (cylinderHeight / 2);
            // Turning 90° about X points the circle's normal along the capsule axis, so the rings
            // go around it.
            var cross = rot * Quaternion.Euler(90, 0, 0);
            Circle(position + offset, cross, radius);
            Circle(position - offset, cross, radius);
        }

        public void VertCapsule(Vector3 from, Vector3 to, float radius) {
            // Only the distance between from and to is used, so the capsule stays upright along
            // world Y at their midpoint; from (0,0,0) to (0,2,0) with radius 0.5 gives height 2
            // and a straight section of 1.
            Capsule((from + to) * 0.5f, Quaternion.identity, radius, (to - from).magnitude, 1);
        }
        
        public void CapsuleCollider(CapsuleCollider collider) {
            var transform = collider.transform;
            // Center is rotated into world space; radius and height are passed as stored on the
            // collider, and its direction picks the axis.
            Capsule(transform.position + transform.rotation * collider.center, transform.rotation,
                collider.radius, collider.height, collider.direction);
        }

        //--------------------------------------------------------------------------------------------
        
        public void Cross(Vector3 position, Quaternion rotation, float halfsize) {            
            var dirForward = rotation * Vector3.forward;
            var dirLeft = rotation * Vector3.left;
            var dirUp = rotation * Vector3.up;
            // Each line spans 2 × halfsize through position along one rotated axis.
            Line(position - dirForward * halfsize, position + dirForward * halfsize);
            Line(position - dirLeft * halfsize, position + dirLeft * halfsize);
            Line(position - dirUp * halfsize, position + dirUp * halfsize);
        }

        //--------------------------------------------------------------------------------------------
        
        private RenderLinesCallback _currentRenderLinesCallback;
        /// <summary>
        /// Both callbacks are set together by SetRendererType and invoked by every shape method.
        /// </summary>
        private RenderTrianglesCallback _currentRenderTrianglesCallback;

        public void SetRendererType(RendererType rendererType) {
            // An enum value outside the four cases leaves the current callbacks in place.
            switch (rendererType) {
                case RendererType.GL:
                    _currentRenderLinesCallback = RenderLinesGL;
                    _currentRenderTrianglesCallback = RenderTrianglesGL;
                    break;
                case RendererType.GL2D:
                    _currentRenderLinesCallback = RenderLinesGL2D;
                    _currentRenderTrianglesCallback = RenderTrianglesGL2D;
                    break;
                case RendererType.DEBUG:
                    _currentRenderLinesCallback = RenderLinesDebug;
                    _currentRenderTrianglesCallback = RenderNotImplemented;
                    break;
                case RendererType.GIZMO:
                    _currentRenderLinesCallback = RenderLinesGizmo;
                    _currentRenderTrianglesCallback = RenderNotImplemented;
                    break;
            }
        }

        /// <summary>
        /// The null check makes later calls do nothing once materials exist. A DebugDrawSettings
        /// found in the scene wins: its Material, or else a new material from its Shader, serves
        /// both depth modes, so DepthTest then has no effect on GL drawing; without settings, two
        /// named shaders are looked up with a legacy diffuse shader as fallback.
        /// </summary>
        private void InitRenderers() {
            if (_glRenderersMaterialNoZTest == null) {
                var settings = Object.FindObjectOfType<DebugDrawSettings>();
                if (settings != null && settings.Material != null) {
                    _glRenderersMaterialZTest = settings.Material;
                    _glRenderersMaterialNoZTest = _glRenderersMaterialZTest;
                                        
                }
                else if (settings != null && settings.Shader != null) {
                    // HideAndDontSave keeps the created material out of the hierarchy and stops it
                    // from being saved or unloaded with a scene.
                    _glRenderersMaterialZTest = new Material(settings.Shader) {
                        hideFlags = HideFlags.HideAndDontSave
                    };
                    _glRenderersMaterialZTest.shader.hideFlags = HideFlags.HideAndDontSave;
                    _glRenderersMaterialNoZTest = _glRenderersMaterialZTest;
                }
                else {
                    var shaderZTest = Shader.Find("Debug/Draw3D ZTest");
                    _glRenderersMaterialZTest = shaderZTest != null ? new Material(shaderZTest) : new Material(Shader.Find("Legacy Shaders/Diffuse"));
                    _glRenderersMaterialZTest.hideFlags = HideFlags.HideAndDontSave;
                    _glRenderersMaterialZTest.shader.hideFlags = HideFlags.HideAndDontSave;
                    
                    var shaderNoZTest = Shader.Find("Debug/Draw3D No ZTest");
                    _glRenderersMaterialNoZTest = shaderNoZTest != null ? new Material(shaderNoZTest) : new Material(Shader.Find("Legacy Shaders/Diffuse"));
                    _glRenderersMaterialNoZTest.hideFlags = HideFlags.HideAndDontSave;
                    _glRenderersMaterialNoZTest.shader.hideFlags = HideFlags.HideAndDontSave;
                        
                }
            }
        }
        /// <summary>
        /// SetPass(0) makes the material's first pass active for the GL calls that follow; with
        /// DepthTest on but no depth-tested material, the other one is used.
        /// </summary>
        private void SelectMaterial() {
            if (DepthTest && _glRenderersMaterialZTest != null) {
                _glRenderersMaterialZTest.SetPass(0);
            }
            else if (_glRenderersMaterialNoZTest != null) {
                _glRenderersMaterialNoZTest.SetPass(0);
            }
        }
        
        private Material _glRenderersMaterialZTest;
        private Material _glRenderersMaterialNoZTest;
        
        /// <summary>
        /// GL.LINES takes vertices in pairs, so each segment sends both endpoints; n points give n
        /// - 1 segments, plus one when closed.
        /// </summary>
        private void RenderLinesGL(Vector3[] points, bool closed) {
            SelectMaterial();
            // PushMatrix and PopMatrix restore the GL matrices after drawing.
            GL.PushMatrix();
            GL.Begin(GL.LINES);
            GL.Color(Color);
            
            for (int i = 0; i < points.Length - 1; i++) {
                GL.Vertex(points[i]);
                GL.Vertex(points[i + 1]);
            }
            
            if (closed) {
                GL.Vertex(points[points.Length - 1]);
                GL.Vertex(points[0]);
            }
            
            GL.End();
            GL.PopMatrix();
        }
        
        private void RenderLinesGL2D(Vector3[] points, bool closed) {
            SelectMaterial();
            GL.PushMatrix();
            // LoadPixelMatrix makes x and y screen pixels from the bottom-left corner, so points
            // here are screen coordinates rather than world positions.
            GL.LoadPixelMatrix();
            GL.Begin(GL.LINES);
            GL.Color(Color);
            
            for (int i = 0; i < points.Length - 1; i++) {
                GL.Vertex(points[i]);
                GL.Vertex(points[i + 1]);
            }
            
            if (closed) {
                GL.Vertex(points[points.Length - 1]);
                GL.Vertex(points[0]);
            }
            
            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Debug.DrawLine keeps each segment for Duration seconds and honours DepthTest, so lines
        /// persist across frames.
        /// </summary>
        private void RenderLinesDebug(Vector3[] points, bool closed) {
            for (int i = 0; i < points.Length - 1; i++) {
                Debug.DrawLine(points[i], points[i + 1], Color, Duration, DepthTest);
            }
            
            if (closed) {
                Debug.DrawLine(points[points.Length - 1], points[0], Color, Duration, DepthTest);
            }
        }
        
        /// <summary>
        /// Gizmos.color is saved and restored so the caller's gizmo colour survives; Gizmos drawing
        /// shows only when called from gizmo callbacks such as OnDrawGizmos.
        /// </summary>
        private void RenderLinesGizmo(Vector3[] points, bool closed) {
            var prev = Gizmos.color;
            Gizmos.color = Color;
            
            for (int i = 0; i < points.Length - 1; i++) {
                Gizmos.DrawLine(points[i], points[i + 1]);
            }
            
            if (closed) {
                Gizmos.DrawLine(points[points.Length - 1], points[0]);
            }
            
            Gizmos.color = prev;
        }
        
        /// <summary>
        /// Fan triangulation: triangle i uses points[0], points[i] and points[i + 1], so n points
        /// give n - 2 triangles.
        /// </summary>
        private void RenderTrianglesGL(Vector3[] points) {
            SelectMaterial();
            GL.PushMatrix();
            GL.Begin(GL.TRIANGLES);
            GL.Color(Color);
            
            for (int i = 1; i < points.Length - 1; i++) {
                GL.Vertex(points[0]);
                GL.Vertex(points[i]);
                GL.Vertex(points[i + 1]);
            }
            
            GL.End();
            GL.PopMatrix();
        }

        private void RenderTrianglesGL2D(Vector3[] points) {
            SelectMaterial();
            GL.PushMatrix();
            // Pixel coordinates, as in RenderLinesGL2D.
            GL.LoadPixelMatrix();
            GL.Begin(GL.TRIANGLES);
            GL.Color(Color);
            
            for (int i = 1; i < points.Length - 1; i++) {
                GL.Vertex(points[0]);
                GL.Vertex(points[i]);
                GL.Vertex(points[i + 1]);
            }
            
            GL.End();
            GL.PopMatrix();
        }

        /// <summary>
        /// Filled shapes draw nothing under the DEBUG and GIZMO back ends.
        /// </summary>
        private void RenderNotImplemented(Vector3[] points) {
        }
    }
}
