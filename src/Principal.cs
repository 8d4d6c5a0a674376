/*
 * Runs a letter-by-letter word quiz. At start it loads 24 text lists and picks one random
 * word|clue entry from each, storing the word upper-cased next to its clue. PonDefinicion maps a
 * position from 0 to 23 to its letter and copies that letter's word and clue into the current
 * fields. OnGUI reads those fields every frame to draw the clue, an answer box and three buttons.
 * Checking an answer marks the position used in vectorusados, counts a hit or miss, colours the
 * matching sphere and plays a contestant reaction that Retorna clears two seconds later; passing
 * moves on without marking. Ending the round hands the scores and time to FinPartida on the same
 * object and turns this script off.
 */
using UnityEngine;
public class Principal : MonoBehaviour {
	public  TextMesh textoaciertos,textofallos;
	/// <summary>
	/// One sphere per position, indexed like vectorusados, so it needs at least 24 elements; OnGUI
	/// recolours the first material of each one.
	/// </summary>
	public  GameObject[] esferas;
	public  Material materialv,materialr;
	public int fallos;
	public int aciertos;
	public TextMesh guitexto;
	public string palabra,palabrama;
	public string palabraa,palabrab,palabrac,palabrad,palabrae,palabraf,palabrag;
	public string palabrah,palabrai,palabraj,palabrak,palabral,palabram,palabran;
	public string palabrao,palabrap,palabraq,palabrar,palabras,palabrat,palabrau;
	public string palabrav,palabrax,palabraz;
	public string definiciona,definicionb,definicionc,definiciond,definicione;
	public string definicionf,definiciong;
	public string definicionh,definicioni,definicionj,definicionk,definicionl;
	public string definicionm,definicionn;
	public string definiciono,definicionp,definicionq,definicionr,definicions;
	public string definiciont,definicionu;
	public string definicionv,definicionx;
	public string definicionz; 
	public string[] vdefiniciona;
	public string vdefinicionb,vdefinicionc,vdefiniciond,vdefinicione;
	public string vdefinicionf,vdefiniciong;
	public string vdefinicionh,vdefinicioni,vdefinicionj,vdefinicionk,vdefinicionl;
	public string vdefinicionm,vdefinicionn;
	public string vdefiniciono,vdefinicionp,vdefinicionq,vdefinicionr,vdefinicions;
	public string vdefiniciont,vdefinicionu;
	public string vdefinicionv,vdefinicionx;
	public string vdefinicionz; 
	public string definicion;
	public GUIStyle style;
	/// <summary>
	/// Current position, 0 for A through 23 for Z; PonDefinicion writes the wrapped value back
	/// here, so after it runs the field stays in that range.
	/// </summary>
	public int numeropalabra;
	public TextAsset textoa,textob,textoc,textod,textoe;
	public TextAsset	textof,textog;
	public TextAsset textoh,textoi,textoj,textok,textol;
	public TextAsset textom,texton;
	public TextAsset textoo,textop,textoq,textor,textos;
	public TextAsset textot,textou;
	public TextAsset textov,textox;
	public TextAsset textoz;
	/// <summary>
	/// Holds one flag per position: 0 while unanswered, 1 once Comprobar has been pressed for it.
	/// Start writes indexes up to 23, so it must hold at least 24 entries.
	/// </summary>
	public int[] vectorusados;
	public string[] vectora,vectorb,vectorc,vectord,vectore;
	public string[] vectorf,vectorg;
	public string[] vectorh,vectori,vectorj,vectork,vectorl;
	public string[] vectorm,vectorn;
	public string[] vectoro,vectorp,vectorq,vectorr,vectors;
	public string[] vectort,vectoru;
	public string[] vectorv,vectorx;
	public string[] vectorz;
	public string definicionactual;
	public string palabraactual;
	public string letraactual;
	public Animator animador;
	public GameObject concursante;
	public bool alegre;
	// Use this for initialization
	void Awake () {
	}
	void Start () {
	// The Animator that receives the contento and triste bools comes from the concursante object,
	// which must carry one.
	animador=concursante.GetComponent<Animator>();
	  // Resets all 24 positions to unanswered for a fresh round.
	  vectorusados[0]=0;
	  vectorusados[1]=0;
	  vectorusados[2]=0;
	  vectorusados[3]=0;
	  vectorusados[4]=0;
	  vectorusados[5]=0;
	  vectorusados[6]=0;
	  vectorusados[7]=0;
	  vectorusados[8]=0;
	  vectorusados[9]=0;
	  vectorusados[10]=0;
	  vectorusados[11]=0;
	  vectorusados[12]=0;
	  vectorusados[13]=0;
	  vectorusados[14]=0;
	  vectorusados[15]=0;
	  vectorusados[16]=0;
	  vectorusados[17]=0;
	  vectorusados[18]=0;
	  vectorusados[19]=0;
	  vectorusados[20]=0;
	  vectorusados[21]=0;
	  vectorusados[22]=0;
	  vectorusados[23]=0;
		// Each list file has one entry per line, in the form word|clue. Splitting on the newline
		// character, once the text is trimmed of a trailing newline, gives one array element per line.
		vectora=(textoa.text.ToString().Trim()).Split("\n"[0]); //separa
		vectorb=(textob.text.ToString().Trim()).Split("\n"[0]);
		vectorc=(textoc.text.ToString().Trim()).Split("\n"[0]); 
		vectord=(textod.text.ToString().Trim()).Split("\n"[0]);
		vectore=(textoe.text.ToString().Trim()).Split("\n"[0]);
		vectorf=(textof.text.ToString().Trim()).Split("\n"[0]);
		vectorg=(textog.text.ToString().Trim()).Split("\n"[0]);
		vectorh=(textoh.text.ToString().Trim()).Split("\n"[0]);
		vectori=(textoi.text.ToString().Trim()).Split("\n"[0]);
		vectorj=(textoj.text.ToString().Trim()).Split("\n"[0]);
		vectork=(textok.text.ToString().Trim()).Split("\n"[0]);
		vectorl=(textol.text.ToString().Trim()).Split("\n"[0]);
		vectorm=(textom.text.ToString().Trim()).Split("\n"[0]);
		vectorn=(texton.text.ToString().Trim()).Split("\n"[0]);
		vectoro=(textoo.text.ToString().Trim()).Split("\n"[0]);
		vectorp=(textop.text.ToString().Trim()).Split("\n"[0]);
		vectorq=(textoq.text.ToString().Trim()).Split("\n"[0]);
		vectorr=(textor.text.ToString().Trim()).Split("\n"[0]);
		vectors=(textos.text.ToString().Trim()).Split("\n"[0]);
		vectort=(textot.text.ToString().Trim()).Split("\n"[0]);
		vectoru=(textou.text.ToString().Trim()).Split("\n"[0]);
		vectorv=(textov.text.ToString().Trim()).Split("\n"[0]);
		vectorx=(textox.text.ToString().Trim()).Split("\n"[0]);
		vectorz=(textoz.text.ToString().Trim()).Split("\n"[0]);
		// Each index is drawn from its own list, in the range 0 to its Length - 1; the upper bound is exclusive.
		int k1= Random.Range (0, vectora.Length);
		int k2= Random.Range (0, vectorb.Length);
		int k3= Random.Range (0, vectorc.Length);
		int k4= Random.Range (0, vectord.Length);
		int k5= Random.Range (0, vectore.Length);
		int k6= Random.Range (0, vectorf.Length);
		int k7= Random.Range (0, vectorg.Length);
		int k8= Random.Range (0, vectorh.Length);
		int k9= Random.Range (0, vectori.Length);
		int k10= Random.Range (0, vectorj.Length);
		int k11= Random.Range (0, vectork.Length);
		int k12= Random.Range (0, vectorl.Length);
		int k13= Random.Range (0, vectorm.Length);
		int k14= Random.Range (0, vectorn.Length);
		int k15= Random.Range (0, vectoro.Length);
		int k16= Random.Range (0, vectorp.Length);
		int k17= Random.Range (0, vectorq.Length);
		int k18= Random.Range (0, vectorr.Length);
		int k19= Random.Range (0, vectors.Length);
		int k20= Random.Range (0, vectort.Length);
		int k21= Random.Range (0, vectoru.Length);
		int k22= Random.Range (0, vectorv.Length);
		int k23= Random.Range (0, vectorx.Length);
		int k24= Random.Range (0, vectorz.Length);
		// The text before the first '|' is the word, upper-cased here so the check in OnGUI
		// compares without regard to case.
		palabraa =vectora [k1].Split ("|"[0])[0].ToString ().ToUpper();
		palabrab = vectorb [k2].Split ("|"[0])[0].ToString ().ToUpper();
		palabrac = vectorc [k3].Split ("|"[0])[0].ToString ().ToUpper();
		palabrad = vectord [k4].Split ("|"[0])[0].ToString ().ToUpper();
		palabrae = vectore [k5].Split ("|"[0])[0].ToString ().ToUpper();
		palabraf = vectorf [k6].Split ("|"[0])[0].ToString ().ToUpper();
		palabrag = vectorg [k7].Split ("|"[0])[0].ToString ().ToUpper();
		palabrah = vectorh [k8].Split ("|"[0])[0].ToString ().ToUpper();
		palabrai = vectori [k9].Split ("|"[0])[0].ToString ().ToUpper();
		palabraj = vectorj [k10].Split ("|"[0])[0].ToString ().ToUpper();
		palabrak = vectork [k11].Split ("|"[0])[0].ToString ().ToUpper();
		palabral = vectorl [k12].Split ("|"[0])[0].ToString ().ToUpper();
		palabram = vectorm [k13].Split ("|"[0])[0].ToString ().ToUpper();
		palabran = vectorn [k14].Split ("|"[0])[0].ToString ().ToUpper();
		palabrao = vectoro [k15].Split ("|"[0])[0].ToString ().ToUpper();
		palabrap = vectorp [k16].Split ("|"[0])[0].ToString ().ToUpper();
		palabraq = vectorq [k17].Split ("|"[0])[0].ToString ().ToUpper();
		palabrar = vectorr [k18].Split ("|"[0])[0].ToString ().ToUpper();
		palabras = vectors [k19].Split ("|"[0])[0].ToString ().ToUpper();
		palabrat = vectort [k20].Split ("|"[0])[0].ToString ().ToUpper();
		palabrau = vectoru [k21].Split ("|"[0])[0].ToString ().ToUpper();
		palabrav = vectorv [k22].Split ("|"[0])[0].ToString ().ToUpper();
		palabrax = vectorx [k23].Split ("|"[0])[0].ToString ().ToUpper();
		palabraz = vectorz [k24].Split ("|"[0])[0].ToString ().ToUpper();
		// The text after the first '|' is the clue, kept as written, and anything after a second
		// '|' is dropped. A line with no '|' has no element 1 and throws here. Only '\n' separates
		// lines, so a '\r' from Windows line endings stays at the end of the clue.
		definiciona=vectora [k1].Split ("|"[0])[1].ToString ();
		definicionb = vectorb [k2].Split ("|"[0])[1].ToString ();
		definicionc = vectorc [k3].Split ("|"[0])[1].ToString ();
		definiciond = vectord [k4].Split ("|"[0])[1].ToString ();
		definicione = vectore [k5].Split ("|"[0])[1].ToString ();
		definicionf = vectorf [k6].Split ("|"[0])[1].ToString ();
		definiciong = vectorg [k7].Split ("|"[0])[1].ToString ();
		definicionh = vectorh [k8].Split ("|"[0])[1].ToString ();
		definicioni = vectori [k9].Split ("|"[0])[1].ToString ();
		definicionj = vectorj [k10].Split ("|"[0])[1].ToString ();
		definicionk = vectork [k11].Split ("|"[0])[1].ToString ();
		definicionl = vectorl [k12].Split ("|"[0])[1].ToString ();
		definicionm = vectorm [k13].Split ("|"[0])[1].ToString ();
		definicionn = vectorn [k14].Split ("|"[0])[1].ToString ();
		definiciono = vectoro [k15].Split ("|"[0])[1].ToString ();
		definicionp = vectorp [k16].Split ("|"[0])[1].ToString ();
		definicionq = vectorq [k17].Split ("|"[0])[1].ToString ();
		definicionr = vectorr [k18].Split ("|"[0])[1].ToString ();
		definicions = vectors [k19].Split ("|"[0])[1].ToString ();
		definiciont = vectort [k20].Split ("|"[0])[1].ToString ();
		definicionu = vectoru [k21].Split ("|"[0])[1].ToString ();
		definicionv =vectorv [k22].Split ("|"[0])[1].ToString ();
		definicionx = vectorx [k23].Split ("|"[0])[1].ToString ();
		definicionz = vectorz [k24].Split ("|"[0])[1].ToString ();
		// Clue and revealed-word labels share this style, so both draw in black.
		style.normal.textColor=Color.black;
		// The round begins at whatever numeropalabra holds when Start runs, wrapped into range by
		// PonDefinicion.
		PonDefinicion (numeropalabra);
	}
	/// <summary>
	/// Clears both reaction flags so neither stays set; OnGUI schedules this two seconds after each
	/// check.
	/// </summary>
	void Retorna(){
		animador.SetBool ("triste", false);
		animador.SetBool ("contento", false);
	}
	/// <summary>
	/// Selects the current word and clue by position. The letters run A to Z with no W or Y, which
	/// gives 24 positions. Only one wrap is applied, so 24 becomes 0 and 47 becomes 23. OnGUI only
	/// ever passes one more than a stored position, which is at most 24.
	/// </summary>
	void PonDefinicion(int numerin){
		if (numerin>23) {
			numerin-=24;
	}
		numeropalabra=numerin;
		if(numerin==0){
			letraactual="A";
			definicionactual=definiciona;
			palabraactual=palabraa;
		}
		if(numerin==1){
			letraactual="B";
			definicionactual=definicionb;
			palabraactual=palabrab;
		}
		if(numerin==2){
			letraactual="C";
			definicionactual=definicionc;
			palabraactual=palabrac;
		}
	
		if(numerin==3){
			letraactual="D";
			definicionactual=definiciond;
			palabraactual=palabrad;
		}
		if(numerin==4){
			letraactual="E";
			definicionactual=definicione;
			palabraactual=palabrae;
		}
		if(numerin==5){
			letraactual="F";
			definicionactual=definicionf;
			palabraactual=palabraf;
		}
		if(numerin==6){
			letraactual="G";
			definicionactual=definiciong;
			palabraactual=palabrag;
		}
		if(numerin==7){
			letraactual="H";
			definicionactual=definicionh;
			palabraactual=palabrah;
		}
		if(numerin==8){
			letraactual="I";
			definicionactual=definicioni;
			palabraactual=palabrai;
		}
		if(numerin==9){
			letraactual="J";
			definicionactual=definicionj;
			palabraactual=palabraj;
		}
		if(numerin==10){
			letraactual="K";
			definicionactual=definicionk;
			palabraactual=palabrak;
		}
		if(numerin==11){
			letraactual="L";
			definicionactual=definicionl;
			palabraactual=palabral;
		}
		if(numerin==12){
			letraactual="M";
			definicionactual=definicionm;
			palabraactual=palabram;
		}
		if(numerin==13){
			letraactual="N";
			definicionactual=definicionn;
			palabraactual=palabran;
		}
		if(numerin==14){
			letraactual="O";
			definicionactual=definiciono;
			palabraactual=palabrao;
		}
		if(numerin==15){
			letraactual="P";
			definicionactual=definicionp;
			palabraactual=palabrap;
		}
		if(numerin==16){
			letraactual="Q";
			definicionactual=definicionq;
			palabraactual=palabraq;
		}
		if(numerin==17){
			letraactual="R";
			definicionactual=definicionr;
			palabraactual=palabrar;
		}
		if(numerin==18){
			letraactual="S";
			definicionactual=definicions;
			palabraactual=palabras;
		}
		if(numerin==19){
			letraactual="T";
			definicionactual=definiciont;
			palabraactual=palabrat;
		}
		if(numerin==20){
			letraactual="U";
			definicionactual=definicionu;
			palabraactual=palabrau;
		}
		if(numerin==21){
			letraactual="V";
			definicionactual=definicionv;
			palabraactual=palabrav;
		}
		if(numerin==22){
			letraactual="X";
			definicionactual=definicionx;
			palabraactual=palabrax;
		}
		if(numerin==23){
			letraactual="Z";
			definicionactual=definicionz;
			palabraactual=palabraz;
		}
	}
	void OnGUI () {
		definicion="grag";
		// Sizes are in tenths of the screen height. On a 1080-pixel screen the answer box sits at
		// y 864, the clue at 108 + 5.5 × 108 = 702, the revealed word at 162 and the buttons at
		// 108 + 864 = 972. The box keeps its text between frames and accepts up to 25 characters.
		palabra=GUI.TextField(new Rect(0,8*Screen.height/10,Screen.width,Screen.height/10),palabra,25);
		style.wordWrap=true;
		style.alignment=TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0,Screen.height/10+5.5f*Screen.height/10,Screen.width,Screen.height/10),definicionactual,style);
		// Unanswered positions are repainted yellow every frame, which also replaces the blue from
		// Pasar when the cursor comes back round to a skipped word.
		if(vectorusados[numeropalabra]==0){
			esferas[numeropalabra].GetComponent<MeshRenderer>().materials[0].color=Color.yellow;
			if(GUI.Button(new Rect(0,Screen.height/10+8*Screen.height/10,Screen.width/3,Screen.height/10),"Comprobar"))
			{
				vectorusados[numeropalabra]=1;
				// The match is exact after upper-casing both sides, so extra spaces or differing
				// accents count as a miss.
				palabrama=palabra.ToUpper();
				Debug.Log(palabrama+palabraactual.ToUpper());
				if(palabrama==palabraactual.ToUpper()){//acierto
					aciertos+=1;
					esferas[numeropalabra].GetComponent<MeshRenderer>().materials[0].color=Color.green;
					Debug.Log("Acertaste");
					alegre=true;
					textoaciertos.text=aciertos.ToString();}
				else{//fallo
					fallos+=1;
					esferas[numeropalabra].GetComponent<MeshRenderer>().materials[0].color=Color.red;
					Debug.Log("Fallaste");
					alegre=false;
					textofallos.text=fallos.ToString();}
				// Advances before the reaction starts; PonDefinicion wraps 24 back to 0.
				numeropalabra=numeropalabra+1;
				PonDefinicion(numeropalabra);
				if(alegre){
					animador.SetBool ("contento", true);
				}else{
					animador.SetBool ("triste", true);
				}
				// Each check schedules its own reset, so a second check within two seconds can
				// have its reaction cleared early by the first one's Retorna.
				Invoke ("Retorna", 2F);

			}
		}else{
			// For an answered position the correct word is shown instead of the Comprobar button,
			// which happens when wrapping brings the cursor back to it.
			GUI.Label(new Rect(0,Screen.height/10+0.5f*Screen.height/10,Screen.width,Screen.height/10),palabraactual,style);
		}
		// Skips without marking the position used, so it stays answerable on the next lap; the
		// blue colour is set only if the position was still unanswered.
		if(GUI.Button(new Rect(Screen.width/3,Screen.height/10+8*Screen.height/10,Screen.width/3,Screen.height/10),"Pasar"))
		{
			if(vectorusados[numeropalabra]==0){esferas[numeropalabra].GetComponent<MeshRenderer>().materials[0].color=Color.blue;}
			numeropalabra=numeropalabra+1;
			PonDefinicion(numeropalabra);
			
		}
		// Hands the counts and the elapsed real time in whole seconds to FinPartida, which must be on the same
		// object, then switches this script off so its buttons stop drawing.
		if(GUI.Button(new Rect(2*Screen.width/3,Screen.height/10+8*Screen.height/10,Screen.width/3,Screen.height/10),"Terminar"))
		{
		//termina
		string tiempito=((int)Time.realtimeSinceStartup).ToString();
		Debug.Log(tiempito);
		this.GetComponent<FinPartida>().aciertos=aciertos;
		this.GetComponent<FinPartida>().fallos=fallos;
		this.GetComponent<FinPartida>().tiempo=tiempito;
		this.GetComponent<Principal>().enabled=false;
		this.GetComponent<FinPartida>().enabled=true;
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
