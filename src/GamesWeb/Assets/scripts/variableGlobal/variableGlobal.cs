/*
 * Holds the game's shared tuning values and numeric codes as static members, so any script can
 * read them without an instance. const fields are fixed, while plain static fields can change at
 * runtime and keep their value across scene loads. Several of them have an _INI twin that holds
 * the same starting number. The int families (criki states, PREMIO codes, regions) are separate
 * code sets whose numbers overlap.
 */
using UnityEngine;

/// <summary>
/// Values count up from FUEGO_CHICO = 0, so QUESO_GRANDE_MOVIBLE is 19. Inserting a member
/// renumbers every later one.
/// </summary>
[System.Serializable]
public enum tipoZonaEnum {FUEGO_CHICO=0,PIEDRA_CHICA,PIEDRA_MEDIANA,PIEDRA_GRANDE,ROLO,CACTUS,FUEGO_MEDIANO,PIEDRA_COLORADO,COCO,TRONCO,FUEGO_GIGANTE,PIEDRA_JAMAICA,CARACOL,QUESO_MOVIBLE,PIEDRA_MOVIBLE,MATA_MOVIBLE,MATA_GIGANTE_MOVIBLE,COCO_MOVIBLE,CARACOL_RAPIDO,QUESO_GRANDE_MOVIBLE}
[System.Serializable]
public class variableGlobal : MonoBehaviour
{
	
	/// <summary>
	/// DESP_PLAT_ESPECIAL, DESP_PLAT_COMUN, NORMAL and URUGUAY have no initializer, so they read as
	/// 0 until some code assigns them.
	/// </summary>
	[System.NonSerialized]
	
	
	public	static float DESP_PLAT_ESPECIAL;
	
		[System.NonSerialized]
	
	
	public static	float DESP_PLAT_COMUN;
	
	
	[System.NonSerialized]
	
	
	public	static int NORMAL;
	
	
	[System.NonSerialized]
	
	
	public	static int URUGUAY;
	
	
	/// <summary>
	/// vespa copies this speed in Start, so a change only affects vespas created afterwards.
	/// </summary>
	[System.NonSerialized]
	
	
	public  static	float VXSPEED = 300;
	
	
	[System.NonSerialized]
	
	
	public  static	float VXSPEEDBANANA = 400;
		
	
    [System.NonSerialized]
	
	
	public  static	int COUNT_METROS = 6;
	
	
    [System.NonSerialized]
	
	
	public  static	float JUMPSPEED = 1100;
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_HONGO= 10f;
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_BROWNIE = 18f;
	
	
  
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_NO_IMPORTA = 9000f;
	
	
  
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_JUCA = 10f;
	
	
  
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_NUBE = 10f;
	
	
    [System.NonSerialized]
	
	
	public const float DURACION_CARTEL = 10f;
	
	
    /// <summary>
    /// Length in seconds of the window termoScheduler opens when the player reaches a termo zone.
    /// </summary>
    [System.NonSerialized]
	
	
	public const float DURACION_TERMO = 20f;
	
	
    [System.NonSerialized]
	
	
	public  static float	TIME_CREACION_PLAT = 0.2f;
	
	
    /// <summary>
    /// vespa puts its end point at posX + SIZEDESCANSO - 300, for example 1000 + 2381 - 300 = 3081.
    /// </summary>
    [System.NonSerialized]
	
	
	public const float SIZEDESCANSO=2381f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZEBANANA = 420f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZEGIGANTE = 630f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZEPLAT1 = 129f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZEPLAT2 = 56f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZEPLAT3 = 35f;
	
	
    [System.NonSerialized]
	
	
	public  static float	DELTA_SALTO = 170;
	
	
    [System.NonSerialized]
    
	
	public  static float DESP_MARIQUITA = 245;
	
    [System.NonSerialized]
	
	
	public const float SIZENUBE1 = 167f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZENUBE2 = 128f;
	
	
    [System.NonSerialized]
	
	
	public const float SIZENUBE3 = 85f;
	
	
    [System.NonSerialized]
	
	
	public const float VOLUME=0.4f;
	
	
    [System.NonSerialized]
	
	
	public const string URLCONSULTA="https://games.example/ext/grillo/save.php?s=SAVE_KEY_PLACEHOLDER&g=l";
	
	
    [System.NonSerialized]
	
	
	public const int EXTRA_LIFES=5;
	
	
    [System.NonSerialized]
	
	
	public const float VOLUMNE_AUDIO_FX = 0.7f;
	
	
    [System.NonSerialized]
	
	
	public	static float COEF = 1;
	
	
    /// <summary>
    /// SPEED_INI through COEF_INI start with the same numbers as VXSPEED, COUNT_METROS,
    /// DELTA_SALTO, DESP_MARIQUITA and COEF.
    /// </summary>
    [System.NonSerialized]
	
	
	public	static float SPEED_INI = 300;
    [System.NonSerialized]
	
	
	public	static int COUNT_METROS_INI = 6;
	
	
    [System.NonSerialized]
	
	
	public	static float DELTA_SALTO_INI = 170;
    [System.NonSerialized]
	
	
	public static float	DESP_MARIQUITA_INI = 245;
	
	    [System.NonSerialized]
	
	
	public	static float COEF_INI = 1;
	
	
	    /// <summary>
	    /// PREMIO codes 13 to 18 reuse the numbers of the state codes TROPESON, ANGELITO and MENU,
	    /// so a value only has meaning within its own family.
	    /// </summary>
	    [System.NonSerialized]
	
	
	public	static int PREMIO_HONGO = 13;
		    [System.NonSerialized]
	
	
	public	static int PREMIO_BROWNIE = 14;
		    [System.NonSerialized]
	
	
	public	static int PREMIO_JUCA =15;
	
		    [System.NonSerialized]
	
	
	public	static int PREMIO_TERMO = 16;
	
	
	    [System.NonSerialized]
	
	
	public	static int PREMIO_BICHO_COLORADO = 17;
	
	
	    [System.NonSerialized]
	
	
	public	static int PREMIO_HACHIS = 18;
	
	
	
	
	
	   /// <summary>
	   /// State codes 1 to 15 are compared against criki.estado. termoScheduler holds back a termo
	   /// while the state is BAJON or HAMBURGUESA.
	   /// </summary>
	   [System.NonSerialized]
	
	
	public	static int BAJON=1;
	
	
	   [System.NonSerialized]
	
	
	public	static int HONGO=2;
	
	
	
	   [System.NonSerialized]
	
	
	public	static int JUCA=3;
	
	
	   [System.NonSerialized]
	
	
	public	static int BICHO_PIERNA_IZQ=4;
	
	
	
	   [System.NonSerialized]
	
	
	public	static int BICHO_PIERNA_DER=5;
	
	
	   [System.NonSerialized]
	
	
	public	static int BICHO_PIERNA_AMBOS=6;
	
	
	   [System.NonSerialized]
	
	
	public	static int FASO=7;
	
	
	   [System.NonSerialized]
	
	
	public	static int HAMBURGUESA=8;
		   
	   [System.NonSerialized]
	
	
	public	static int ENNUBE=9;
	
	   [System.NonSerialized]
	
	
	public	static int CAIDA=10;
	
	   [System.NonSerialized]
	
	
	public	static int TERMO=11;
	
	   [System.NonSerialized]
	
	
	public	static int TIRA_AGUA = 12;
	
	   [System.NonSerialized]
	
	
	public	static int TROPESON = 13;
	
	   [System.NonSerialized]
	
	
	public	static int ANGELITO = 14;
	
	   [System.NonSerialized]
	
	
	public	static int MENU = 15;

   [System.NonSerialized]

	
	public	static float TIMER_TERMO = 160;
	
	   /// <summary>
	   /// termoScheduler spawns its first red bug after half of this value (4 s) and the second
	   /// after the full 8 s.
	   /// </summary>
	   [System.NonSerialized]
	
	
	public	static float TIMER_CREACION_BICHO =8;
	
	   [System.NonSerialized]
	
	
	public	static int CLIP_RAPIDO_JUMP = 48;
	
	   [System.NonSerialized]
	
	
	public	static int CLIP_RAPIDO = 32;
	
    /// <summary>
    /// Region codes 1 to 5, separate from the DIST_ distances below.
    /// </summary>
    [System.NonSerialized]

	
	public	static int JAMAICA = 1;
	
    [System.NonSerialized]

	
	public	static int COLORADO = 2;
	
    [System.NonSerialized]

	
	public	static int CALIFORNIA = 3;
	
   
    [System.NonSerialized]

	
	public	static int WASHINGTON=4;
	
   
    [System.NonSerialized]

	
	public	static int HOLANDA = 5;
	
	   [System.NonSerialized]
	
	
	public	static int DIST_HOLANDA = 2260;
	
	   [System.NonSerialized]
	
	
	public	static int DIST_WASHINGTON= 2240;
	
	   [System.NonSerialized]
	
	
	public	static int DIST_COLORADO=2220;
	
	
	   [System.NonSerialized]
	
	
	public	static int DIST_CALIFORNIA=2231;
	
	   [System.NonSerialized]
	
	
	public	static int DIST_JAMAICA=3202;    
	
		   [System.NonSerialized]
	
	
	public	static int DIST_URUGUAY=3100;
	
	
	   /// <summary>
	   /// Equals the sum of the six DIST_ values: 2260 + 2240 + 2220 + 2231 + 3202 + 3100 = 15253.
	   /// </summary>
	   [System.NonSerialized]
	
	
	public	static int DIST_TOTAL = 15253;
	
	
	 [System.NonSerialized]

	
	public static	bool quitarFacebook = true;
	
	}
