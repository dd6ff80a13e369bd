/*
 * Emits particles that are copies of a source mesh, simulates them on the CPU, and rebuilds one
 * combined mesh every frame. Awake copies the source mesh's vertices, UVs and triangles, then adds
 * its own MeshFilter and MeshRenderer. Update spawns new petals at a fixed rate and advances the
 * live ones. LateUpdate writes every petal as a transformed copy of the source into the combined
 * mesh. The petal list is shared by these methods, and both frame callbacks do nothing unless
 * Awake found a _MeshObj, because _Mesh stays null otherwise.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// MeshEmtter
///     A class used for emitting mesh particles (used mainly with flowers)
/// </summary>
public class MeshEmitter : MonoBehaviour
{
    /// <summary>
    /// +info : Holds the position, scale, rotation, speed, and ages for a particular flower or particle
    /// </summary>
    public struct Petal
    {
        /// <summary>
        /// age counts up from zero; a petal is dropped on the update where age plus the frame delta
        /// would reach life.
        /// </summary>
        public float age;
        public float life;

        /// <summary>
        /// sclBorn is a random per-petal factor, multiplied into the time-varying keyframe scale
        /// every update.
        /// </summary>
        public Vector3 sclBorn;
        public Vector3 scl;
        public Color clr;

        /// <summary>
        /// pos is in world space, or in the emitter's local space when _localSpace is set.
        /// </summary>
        public Vector3 pos;
        public Vector3 rot;
        /// <summary>
        /// spd is the fixed launch velocity, and spd2 is the velocity gathered from gravity since
        /// spawn.
        /// </summary>
        public Vector3 spd;
        public Vector3 spd2;

        public Vector3 rotSpd;

        /// <summary>
        /// uvPos is a per-petal texture offset that scrolls by _uSpeed and _vSpeed.
        /// </summary>
        public Vector2 uvPos;
    };

    public GameObject _MeshObj;
    public Material _Mat;

    /// <summary>
    /// _Pps is petals spawned per second.
    /// </summary>
    public float _Pps = 20.0f;
    public float _minLife = 0.25f;
    public float _maxLife = 0.5f;
    /// <summary>
    /// _midLife is the fraction of each petal's life at which color and scale reach the middle
    /// keyframe.
    /// </summary>
    public float _midLife = 0.5f;

    public bool _localSpace = false;

    public float _minRadius = 0.0f;
    public float _maxRadius = 0.0f;

    /// <summary>
    /// Theta and phi limits are entered in degrees and turned into radians once in Awake.
    /// </summary>
    public float _minTheta = 0.0f;
    public float _maxTheta = 360.0f;

    public float _minPhi = 0.0f;
    public float _maxPhi = 180.0f;

    public float _spdMin = 1.0f;
    public float _spdMax = 1.0f;

    public Vector3 _minSclBorn = Vector3.one;
    public Vector3 _maxSclBorn = Vector3.one;
    public Vector3 _sclStart = Vector3.one;
    public Vector3 _sclMiddle = Vector3.one;
    public Vector3 _sclEnd = Vector3.one;

    public Vector3 _minRot = Vector3.zero;
    public Vector3 _maxRot = Vector3.zero;

    public Vector3 _minRotSpeed = Vector3.zero;
    public Vector3 _maxRotSpeed = Vector3.zero;

    public Color _clrStart = Color.white;
    public Color _clrMiddle = Color.white;
    public Color _clrEnd = Color.white;

    /// <summary>
    /// _Gravity is given in world space and is converted when _localSpace is set.
    /// </summary>
    public Vector3 _Gravity = new Vector3(0, -10.0f, 0);

    /// <summary>
    /// The repeat values scale the UVs, and the speed values scroll them over time.
    /// </summary>
    public float _uRepeat = 1;
    public float _vRepeat = 1;
    public float _uSpeed = 0.0f;
    public float _vSpeed = 0.0f;

    private bool _Emit = true;
    private Mesh _Mesh = null;
    /// <summary>
    /// Holds elapsed time not yet turned into spawned petals.
    /// </summary>
    private float _TimeLastCreate = 0;

    private Vector3[] _vbSrc;
    private Vector2[] _uvSrc;
    private int[] _ibSrc;

    /// <summary>
    /// Holds boxed Petal structs; UpdatePetals replaces the whole list each frame.
    /// </summary>
    private ArrayList _Petals;

    public bool emit
    {
        get { return _Emit; }
        set 
        {
            // Turning emission back on clears the accumulator, which Update keeps growing while
            // emission is off, so no burst of petals appears.
            if (value != _Emit)
            {
                _Emit = value;
                if (_Emit)
                    _TimeLastCreate = 0;
            }
        }
    }

    void Awake()
    {
        // Without _MeshObj, _Mesh and _Petals stay null and the emitter is inert.
        if (null != _MeshObj)
        {
            // pre-convert
            _minTheta *= Mathf.Deg2Rad;
            _maxTheta *= Mathf.Deg2Rad;
            _minPhi *= Mathf.Deg2Rad;
            _maxPhi *= Mathf.Deg2Rad;

            // get mesh data
            Mesh meshSrc = _MeshObj.GetComponent<MeshFilter>().sharedMesh;

            _vbSrc = new Vector3[meshSrc.vertices.Length];
            meshSrc.vertices.CopyTo(_vbSrc, 0);

            _uvSrc = new Vector2[meshSrc.uv.Length];
            meshSrc.uv.CopyTo(_uvSrc, 0);

            _ibSrc = new int[meshSrc.triangles.Length];
            meshSrc.triangles.CopyTo(_ibSrc, 0);

            // create mesh object
            MeshFilter mf = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
            // The instance mesh belongs to this object and is rebuilt every LateUpdate.
            _Mesh = mf.mesh;

            // create renderer
            MeshRenderer mr = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
            // Falls back to the source object's shared material.
            if (_Mat)
                mr.material = _Mat;
            else
                mr.material = _MeshObj.renderer.sharedMaterial;

            mr.castShadows = false;
            mr.receiveShadows = false;

            // particles
            _Petals = new ArrayList();
        }
    }

    /// <summary>
    /// +info : Linearly interpolates (Lerps) each color value seperately
    /// </summary>
    /// <param name="c1">First color</param>
    /// <param name="c2">Second color</param>
    /// <param name="fac">Factor</param>
    /// <returns>The new color</returns>
    Color lerp(ref Color c1, ref Color c2, float fac)
    {
        // Mathf.Lerp clamps fac to the range 0 to 1.
        return new Color()
        {
            r = Mathf.Lerp(c1.r, c2.r, fac),
            g = Mathf.Lerp(c1.g, c2.g, fac),
            b = Mathf.Lerp(c1.b, c2.b, fac),
            a = Mathf.Lerp(c1.a, c2.a, fac),
        };
    }
    /// <summary>
    /// +info : Linearly interpolates between two Vector3s
    /// </summary>
    /// <param name="v1">Vector3 1</param>
    /// <param name="v2">Vector3 2</param>
    /// <param name="fac">Factor</param>
    /// <returns>New Vector3</returns>
    Vector3 lerp(ref Vector3 v1, ref Vector3 v2, float fac)
    {
        // Unlike the color overload, this one does not clamp fac.
        return v1 + (v2 - v1) * fac;
    }
    /// <summary>
    /// +info : multiplies two vectors together (piecewise) and returns that vector
    /// +scope : Private
    /// </summary>
    /// <param name="v1">First vector</param>
    /// <param name="v2">Second vector</param>
    /// <returns>The multiplied vector</returns>
    Vector3 mult(ref Vector3 v1, ref Vector3 v2)
    {
        return new Vector3(v1.x * v2.x, v1.y * v2.y, v1.z * v2.z);
    }
    /// <summary>
    /// +info : Create 'num' number of petals
    /// +scope : internal to this class
    /// </summary>
    /// <param name="num">the number of petals to create</param>
    void CreatePetals(int num)
    {
        // One local-to-world matrix is read for the whole batch.
        Matrix4x4 tm = transform.localToWorldMatrix;

        for (int i = 0; i < num; ++i)
        {
            Petal p = new Petal();

            // init
            p.age = 0;
            // Life is uniformly random between _minLife and _maxLife.
            p.life = Mathf.Lerp(_minLife, _maxLife, Random.value);

            // color
            p.clr = _clrStart;

            // size
            p.sclBorn = lerp(ref _minSclBorn, ref _maxSclBorn, Random.value);
            p.scl = mult(ref p.sclBorn, ref _sclStart);

            // position & speed
            float theta = Mathf.Lerp(_minTheta, _maxTheta, Random.value);
            float phi = Mathf.Lerp(_minPhi, _maxPhi, Random.value);

            float x = Mathf.Cos(theta) * Mathf.Sin(phi);
            float y = Mathf.Sin(theta) * Mathf.Sin(phi);
            float z = Mathf.Cos(phi);

            p.spd = new Vector3(x, y, z);
            float radius = Mathf.Lerp(_minRadius, _maxRadius, Random.value);

            // The spawn point lies along the launch direction at the chosen radius, so a zero
            // radius spawns at the origin.
            p.pos = p.spd * radius;

            if (!_localSpace)
                p.pos = tm.MultiplyPoint(p.pos);

            // MultiplyVector also applies the transform's scale and rotation to the launch
            // direction.
            if (!_localSpace)
                p.spd = tm.MultiplyVector(p.spd);

            p.spd *= Mathf.Lerp(_spdMin, _spdMax, Random.value);
            p.spd2 = Vector3.zero;

            // rot
            p.rot.x = Mathf.Lerp(_minRot.x, _maxRot.x, Random.value);
            p.rot.y = Mathf.Lerp(_minRot.y, _maxRot.y, Random.value);
            p.rot.z = Mathf.Lerp(_minRot.z, _maxRot.z, Random.value);

            p.rotSpd.x = Mathf.Lerp(_minRotSpeed.x, _maxRotSpeed.x, Random.value);
            p.rotSpd.y = Mathf.Lerp(_minRotSpeed.y, _maxRotSpeed.y, Random.value);
            p.rotSpd.z = Mathf.Lerp(_minRotSpeed.z, _maxRotSpeed.z, Random.value);

            // uv
            p.uvPos = Vector2.zero;

            // Add
            _Petals.Add(p);
        }
    }
    /// <summary>
    /// +info : updates all Petals
    /// </summary>
    /// <param name="timeDelta"></param>
    void UpdatePetals(float timeDelta)
    {
        // Only survivors are copied into the new list, so expired petals fall away.
        ArrayList destList = new ArrayList();

        Matrix4x4 tmWToL = transform.worldToLocalMatrix;

        foreach (Petal bi in _Petals)
        {
            // update life
            if (bi.age + timeDelta < bi.life)
            {
                // A copy is needed because the foreach variable is a read-only boxed struct.
                Petal biNew = bi;

                biNew.age += timeDelta;

                //// Delta vel
                if (!_localSpace)
                    biNew.spd2 += _Gravity * timeDelta;
                else
                    biNew.spd2 += tmWToL.MultiplyVector(_Gravity) * timeDelta;

                //// Update position
                biNew.pos += (biNew.spd + 0.5f * biNew.spd2) * timeDelta;

                //// Update rotation
                biNew.rot += bi.rotSpd * timeDelta;

                // Update uv
                biNew.uvPos.x += _uSpeed * timeDelta;
                biNew.uvPos.y += _vSpeed * timeDelta;

                // Calculate color & size
                float timeMid = _midLife * biNew.life;

                if (biNew.age < _midLife * biNew.life)
                {
                    // first half of life

                    float fact = biNew.age / timeMid;

                    biNew.clr = lerp(ref _clrStart, ref _clrMiddle, fact);
                    biNew.scl = lerp(ref _sclStart, ref _sclMiddle, fact);
                }
                else
                {
                    // second half of life

                    float fact = (biNew.age - timeMid) / (biNew.life - timeMid);

                    biNew.clr = lerp(ref _clrMiddle, ref _clrEnd, fact);
                    biNew.scl = lerp(ref _sclMiddle, ref _sclEnd, fact);
                }

                // Keyframe scale is combined with the petal's own birth scale.
                biNew.scl = mult(ref biNew.scl, ref biNew.sclBorn);

                // add
                destList.Add(biNew);
            }
        }

        _Petals = destList;
    }


    #region Monobehaviour callbacks

    void Update()
    {
        if (null == _Mesh)
            return;

        float timeDelta = Time.deltaTime;

        // Time accumulates even while not emitting; the emit setter clears it on re-enable.
        _TimeLastCreate += timeDelta;

        if (_Emit)
        {
            // For example, at 20 per second with 0.12 s accumulated, 2 petals spawn and 0.02 s
            // carries over.
            int numCreate = (int)(_TimeLastCreate * _Pps);

            if (numCreate > 0)
            {
                CreatePetals(numCreate);
                _TimeLastCreate -= numCreate / _Pps;
            }
        }

        if (_Petals.Count > 0)
            UpdatePetals(timeDelta);
    }

    void LateUpdate()
    {
        if (null == _Mesh)
            return;

        // Clearing first leaves an empty mesh when no petals remain.
        _Mesh.Clear();

        // any petals ?
        int num = _Petals.Count;
        if (num <= 0)
            return;

        // create new buffers
        Vector3[] vb = new Vector3[num * _vbSrc.Length];
        Vector2[] uv = new Vector2[num * _uvSrc.Length];
        Color[] c = new Color[num * _vbSrc.Length];
        int[] ib = new int[num * _ibSrc.Length];

        // fill data
        Matrix4x4 tmWToL = transform.worldToLocalMatrix;

        for (int i = 0; i < num; ++i)
        {
            Petal bi = (Petal)_Petals[i];

            // tm
            Matrix4x4 tm = Matrix4x4.TRS(bi.pos, Quaternion.Euler(bi.rot.x, bi.rot.y, bi.rot.z), bi.scl);
            // The renderer draws with this object's transform, so world-space petals are moved
            // into local space first.
            if (!_localSpace)
                tm = tmWToL * tm;

            // vb, color
            int numV = _vbSrc.Length;
            int voffs = i * numV;

            // Each UV is scaled by the repeat values, then offset by the petal's uvPos.
            Matrix4x4 tmUv = Matrix4x4.TRS(new Vector3(bi.uvPos.x, bi.uvPos.y, 0), Quaternion.identity, new Vector3(_uRepeat, _vRepeat, 1));

            for (int k = 0; k < numV; ++k)
            {
                vb[voffs + k] = tm.MultiplyPoint(_vbSrc[k]);
                uv[voffs + k] = tmUv.MultiplyPoint(_uvSrc[k]);
                c[voffs + k] = bi.clr;
            }

            // ib
            int numI = _ibSrc.Length;
            int ioffs = i * numI;
            // Source indices are shifted into this petal's block. For example, with a 4-vertex
            // source, petal 2's indices start at 8.
            for (int k = 0; k < numI; ++k)
                ib[ioffs + k] = voffs + _ibSrc[k];
        }

        // assign to mesh
        _Mesh.vertices = vb;
        _Mesh.uv = uv;
        _Mesh.colors = c;
        _Mesh.triangles = ib;
    }
    #endregion Monobehaviour callbacks
}
