/*
 * Draws a quadratic Bezier arrow that grows from a source point toward a target over drawTime
 * seconds. The arrow is split across three BattleArrow strips: a body on this object, plus child
 * objects named "Tail" and "Arrow" that hold the tail and the head. Awake loads the shared
 * textures, finds the three parts and sets their vertex counts and widths, and Start then applies
 * the second texture set. Callers set the control points with DrawPosition and then call
 * StartDrawing. Each Update recomputes the curve and hands consecutive samples to the tail, the
 * body and the head, until StopDrawing hides all three parts.
 */
using UnityEngine;

public class BattleDrawLine : MonoBehaviour {

	public enum ArrowType {
		ARROW1,
		ARROW2
	}

	public Color color = Color.white;		
	/// <summary>
	/// Base width. Awake scales it by 0.07 for the body, and adds 0.07 for the tail and 0.42 for
	/// the head, so 0.014 gives about 0.00098, 0.071 and 0.421.
	/// </summary>
	public float width = 0.014f;			
	/// <summary>
	/// Samples per frame. The body gets numberOfPoints - 3 vertices, the tail 2 and the head 3,
	/// which needs at least 5 so the special indices in Update stay distinct.
	/// </summary>
	public int numberOfPoints = 20;			
	public float drawTime = 2;				
	
	private BattleArrow lineRendererHead;			
	private BattleArrow lineRendererTail;
	private BattleArrow lineRenderer;
	private float timeCounter;
	private Transform myTransform;			
	
	private ArrowType arrowType;			
	private Vector3 p0, p1, p2;				
	
	private bool enableDrawing = false;		

	
	/// <summary>
	/// Shared by every instance and loaded only by the first Awake; slot 0 is the body, 1 the tail
	/// and 2 the head, matching the order used in SetArrowType.
	/// </summary>
	public static Texture[] textureSet1;
	public static Texture[] textureSet2;

	/// <summary>
	/// Needs Awake to have found all three parts first, since it writes into each part's material.
	/// </summary>
	public void SetArrowType (ArrowType type)
	{
		if(type == ArrowType.ARROW1)
		{
			lineRenderer.GetMaterial().SetTexture("_MainTex", textureSet1[0]);
			lineRendererTail.GetMaterial().SetTexture("_MainTex", textureSet1[1]);
			lineRendererHead.GetMaterial().SetTexture("_MainTex", textureSet1[2]);
		}
		else
		{
			lineRenderer.GetMaterial().SetTexture("_MainTex", textureSet2[0]);
			lineRendererTail.GetMaterial().SetTexture("_MainTex", textureSet2[1]);
			lineRendererHead.GetMaterial().SetTexture("_MainTex", textureSet2[2]);
		}
	}

	void Awake(){

		if(textureSet1 == null){
			textureSet1 = new Texture[3];
			textureSet1[0] = ResourceLoader.Load("Textures/BattleTextures/ArrowBody1", "png") as Texture;
			textureSet1[2] = ResourceLoader.Load("Textures/BattleTextures/ArrowHead1", "png") as Texture;
			textureSet1[1] = ResourceLoader.Load("Textures/BattleTextures/ArrowTail1", "png") as Texture;
		}

		if(textureSet2 == null){
			textureSet2 = new Texture[3];
			textureSet2[0] = ResourceLoader.Load("Textures/BattleTextures/ArrowBody2", "png") as Texture;
			textureSet2[2] = ResourceLoader.Load("Textures/BattleTextures/ArrowHead2", "png") as Texture;
			textureSet2[1] = ResourceLoader.Load("Textures/BattleTextures/ArrowTail2", "png") as Texture;;
		}

		myTransform = transform;

		// Only direct children are searched, and they are matched by exact name.
		for (int i = 0, max = myTransform.GetChildCount(); i < max; i++) {

			Transform tr = myTransform.GetChild(i);

			if(tr.name == "Arrow"){

				lineRendererHead = tr.GetComponent<BattleArrow>();
			}
			
			else if(tr.name == "Tail"){ 

				lineRendererTail = tr.GetComponent<BattleArrow>();
			}
		}

		
		lineRendererHead.SetVertexCount(3);
		lineRendererHead.SetWidth(width * 0.07f + 0.42f);

		lineRendererTail.SetVertexCount(2);
		lineRendererTail.SetWidth(width * 0.07f + 0.07f);

		lineRenderer = GetComponent<BattleArrow>();

		// Adds a BattleArrow to this object when none exists, then fetches it again so
		// lineRenderer refers to the component now present.
		if(null == lineRenderer)
		{
			gameObject.AddComponent<BattleArrow>();
		}

		lineRenderer = GetComponent<BattleArrow>();
		lineRenderer.SetWidth(width * 0.07f);
	}

	// Use this for initialization
	void Start () {
		SetArrowType(ArrowType.ARROW2);
	}

	/**
	*@brief 	draw from source to target with a interpolationPoint
	*@param 	source 
	*@param 	target 
	*@param 	interpolationPoint 
	*/
	public void DrawPosition(Vector3 source, Vector3 target, Vector3 interpolationPoint){
		
		p0 = source;
		p2 = target;
		p1 = interpolationPoint;
	
	}

	/**
	*@brief 	enable BattleDrawLine drawing source to target with interpolationPoint		
	*/
	public void StartDrawing(){
		timeCounter = 0f;
		enableDrawing = true;
		renderer.enabled = true;
		lineRendererHead.renderer.enabled = true;
		lineRendererTail.renderer.enabled = true;
		SetLineRenderEnable(true);
	}

	/**
	*@brief 	disable BattleDrawLine drawing
	*/
	public void StopDrawing(){
		timeCounter = 0f;
		enableDrawing = false;
		renderer.enabled = false;
		lineRendererHead.renderer.enabled = false;
		lineRendererTail.renderer.enabled = false;
		SetLineRenderEnable(false);
	}
	
	private void SetLineRenderEnable(bool enabled){
		lineRenderer.running = enabled;
		lineRendererHead.running = enabled;
		lineRendererTail.running = enabled;
	}
	
	// Update is called once per frame
	void Update () {
		
		if( null == lineRendererTail || null == lineRendererHead || null == lineRenderer ) {
			
			return;
		}
		
		if( !enableDrawing ){
			SetLineRenderEnable(false);
			return;
		}

		if( numberOfPoints > 0 ) {

			// With 20 points the body gets 17 vertices, indices 0 to 16, which the loop below
			// fills.
			lineRenderer.SetVertexCount(numberOfPoints - 2 - 1);
		}
		// 计算曲线时间系数
		timeCounter += Time.deltaTime;
		// Clamping holds percentage at 1, so the full curve is drawn on this last frame; the next
		// Update then clears the running flags, while renderer.enabled stays as StartDrawing left
		// it.
		if( timeCounter >= drawTime ) {
			
			timeCounter = drawTime;
			enableDrawing = false;
		}

		// B(t) = (1-t)^2 * P0 + 2t(1-t) * P1 + t^2 * P2
		Vector3 B = Vector3.zero; 
		float percentage = timeCounter / drawTime;
		float i;
		i = 0;
		// t starts at 0 and grows by percentage / numberOfPoints after each sample. With 20 points
		// and percentage 1, the last sample sits at t = 0.95; halfway through drawTime, the
		// samples run only up to t = 0.475.
		for( int j = 0; j < numberOfPoints; j++ ) {
			
			B = (1 - i) * (1 - i) * p0 + 2 * (1 - i) * i * p1 + i * i * p2;
			i += percentage / numberOfPoints;
			//如果是第一个点
			if(j == 0) {

				lineRendererTail.SetPosition(0, B);
			}
			//如果是第二个点
			else if(j == 1){

				// The second sample is shared by the first body vertex and the tail's end, so the
				// two strips join at the same point.
				lineRenderer.SetPosition(j - 1, B);
				lineRendererTail.SetPosition(1, B);
			}
			//如果是倒数第二个点
			else if( j == numberOfPoints - 3 ){

				// With 20 points, j = 17 writes body vertex 16, the last of its 17, and starts the
				// head at that same position.
				lineRendererHead.SetPosition(0, B);
				lineRenderer.SetPosition(j - 1, B);
			}
			//如果是倒数第一个点
			else if( j == numberOfPoints - 2 ){
				
				lineRendererHead.SetPosition(1, B);
			}
			//如果是最后一个点
			else if( j == numberOfPoints - 1 ){
				
				lineRendererHead.SetPosition(2, B);
			}
			else{
				// The remaining samples, j = 2 up to numberOfPoints - 4, fill body vertices 1
				// onward.
				lineRenderer.SetPosition(j - 1, B);
			}
		}
		
	}
}
