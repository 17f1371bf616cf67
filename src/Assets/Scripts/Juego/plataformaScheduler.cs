/*
 * Builds the endless chain of platforms ahead of the camera and adds zones, obstacles, enemies and
 * pickups to them. Start finds the criki component, starts the random pickup timers and fills
 * pools of platform objects for the current country from Resources. Update then creates at most
 * one platform per TIME_CREACION_PLAT interval while the newest platform is near the camera: it
 * measures that platform, rolls a zone, and walks a priority chain of special platforms, falling
 * back to a common platform placed relative to the newest one. Most coordination goes through
 * boolean request flags, which timers, distance checkpoints and other scripts set, and the
 * creation step consumes the first one whose conditions hold. Platform names also carry state: a
 * size digit, suffixes such as Simple, Bajon, Pais or dobleSalto, and a trailing "__" plus the
 * creation counter, which the size lookups and neighbour searches parse.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public partial class plataformaScheduler : MonoBehaviour
{
    /// <summary>
    /// Time.time of the last platform creation; Update waits until more than
    /// variableGlobal.TIME_CREACION_PLAT seconds have passed since it.
    /// </summary>
    private float timer = 0;
    /// <summary>
    /// Pools filled by instanciarPlataformas: two each of rest, giant and banana platforms, and six
    /// each of the three common sizes and of the miniGrillo markers. crearPlataformaNueva,
    /// crearPlataformaComunNueva and obtenerMiniGrillo hand them out in rotation through the
    /// matching index fields.
    /// </summary>
    private GameObject[] pDescanso;
    private GameObject[] pGigante;
    private GameObject[] pBanana;
    private GameObject[] pChica;
    private GameObject[] pMediana;
    private GameObject[] pGrande;
    private GameObject[] pMiniGrillo;
    /// <summary>
    /// Most recently created platform; each creation step measures it and places the next one
    /// relative to its position, so it must be set before comenzar turns true.
    /// </summary>
    public GameObject plataformaActual;
    /// <summary>
    /// Platform being built in the current step; it receives its name suffixes and decorations and
    /// then becomes plataformaActual.
    /// </summary>
    private GameObject plataformaNueva;
    /// <summary>
    /// Width and height of plataformaActual as measured by the two hallarSize methods; sizeY is 0
    /// for rest, giant and banana platforms.
    /// </summary>
    int sizeX;
    int sizeY;
    /// <summary>
    /// Integer x of the current platform's centre, left edge, right edge and the midpoint of those
    /// edges, recomputed at each creation step.
    /// </summary>
    int posX;
    int posXIni;
    int posXFin;
    int posXMedia;
    /// <summary>
    /// Centre x chosen for the next platform.
    /// </summary>
    float proxPlataformaX;
    /// <summary>
    /// Scratch roll shared by randomSaltoDoble and randomMariquita.
    /// </summary>
    int randomNum;
    int sizeNuevaX;
    int cont = 0;
    /// <summary>
    /// Creation counter, raised once per step before the new platform is named, so each platform
    /// ends with "__" plus its step number and its neighbours can be found by number.
    /// </summary>
    int contPlataforma = 0;
    public cambioEstacion cambioEstacionJS;
    /// <summary>
    /// Size chosen for the common platform: 1 large, 2 medium, 3 small; randomMariquita only places
    /// a mariquita when it is 1.
    /// </summary>
    float randomNumPlataforma;
    /// <summary>
    /// Horizontal distance of the new common platform past the left-aligned position, and the
    /// vertical rise derived from it.
    /// </summary>
    float deltaX;
    float deltaY;
    /// <summary>
    /// Set after a Bajon platform; once more than 8 platforms have been created since then, the
    /// next eligible step builds a giant platform with a hamburguesa.
    /// </summary>
    public bool crearPlatHamburguesa = false;
    bool huboGigante = false;
    /// <summary>
    /// Master switch for the creation step; cleared when the final platform is built and set again
    /// by terminarCielo.
    /// </summary>
    public bool comenzar = false;
    /// <summary>
    /// When set, each new common platform gets effectoHongo on its plataforma component;
    /// effectoHongo1Plataformas toggles it.
    /// </summary>
    bool effectoHongo1 = false;
    /// <summary>
    /// Camera whose x position sets how far ahead platforms are created.
    /// </summary>
    public GameObject tkCamera;
    public sceneScheduler sceneSchedulerJS;
    float randomtiempoCannabis;
    bool hayTimerCannabis = false;
    /// <summary>
    /// Pending cannabis leaf request raised by resolverCreacionCannavis and consumed by the next
    /// common platform or zone that can hold it.
    /// </summary>
    bool crearCannabis = false;
    /// <summary>
    /// Each pickup kind uses the same four pieces: a random delay, the time that delay started,
    /// whether the delay is running, and the ready flag raised when it expires.
    /// </summary>
    float randomTiempoExtraLife;
    float timerExtraLife = 0;
    bool hayTimerExtraLife = false;
    bool deboCrearExtraLife;
    bool crearExtraLife = false;
    float randomTiempoHongo;
    float timerHongo = 0;
    bool hayTimerHongo = false;
    bool crearHongo = false;
    float randomTiempoHachis;
    float timerHachis = 0;
    bool hayTimerHachis = false;
    bool crearHachis = false;
    /// <summary>
    /// Platform that carried the last hachis, used by eliminarYCambiarPlataformas10Hoja.
    /// </summary>
    GameObject plataFormaHachis;
    float randomTiempoBrownie;
    float timerBrownie = 0;
    bool hayTimerBrownie = false;
    bool crearBrownie = false;
    float randomTiempoBanana;
    float timerBanana = 0;
    bool hayTimerBanana = false;
    bool crearBanana = false;
    bool huboBanana = false;
    /// <summary>
    /// Raised by the distance checkpoints; builds a Bajon banana platform, which also starts the
    /// hamburguesa count.
    /// </summary>
    bool crearPlatBajon = false;
    /// <summary>
    /// Requests a rest platform with the Pais suffix; eliminarYCambiarTodasPlataformas sets it
    /// again when it deactivates one.
    /// </summary>
    public bool crearPlataformaDescanso = false;
    float randomTiempoJuca;
    float timerJuca = 0;
    bool hayTimerJuca = false;
    bool crearJuca = false;
    bool huboJuca = false;
    /// <summary>
    /// 0 or 1; when a mariquita sits on the current platform it picks the short or the long gap for
    /// the next one.
    /// </summary>
    int randomPosPorMariquita;
    /// <summary>
    /// Set when randomMariquita puts a mariquita on the new platform. On the following step it
    /// blocks most special platforms, forces a large platform and selects the mariquita gap, and
    /// then it is cleared.
    /// </summary>
    bool mariquitaCreada = false;
    bool huboDescanso;
    float timeGlobal;
    float cantPlataformaMargen = 0;
    criki crikiJS;
    /// <summary>
    /// True while a pickup effect runs. It blocks the hachis, termo and bajon platforms and most
    /// pickup placements, and Update clears it once TIMER_PREMIO_CTTE seconds have passed since
    /// timerPremio, checked only when a platform is created.
    /// </summary>
    public bool huboCreacionPremio;
    float timerPremio = 0;
    /// <summary>
    /// Duration of the current pickup effect, set per pickup kind by huboCreacionPremioMethod.
    /// </summary>
    float TIMER_PREMIO_CTTE = 0;
    /// <summary>
    /// Base exclusive upper bound of the mariquita roll; once mariquitas are enabled, Update lowers
    /// it by 1 per 1000 metres and stops at 4.
    /// </summary>
    int VALOR_RANDOM_MARIQUITA = 10;
    /// <summary>
    /// Pickup kind passed to huboCreacionPremioMethod; the termo kind gets special handling when it
    /// expires.
    /// </summary>
    int premioActual;
    /// <summary>
    /// Blocks the obstacle, police, vespa, bottle, termo and mariquita zones while one is running;
    /// cleared when the termo effect or the mariquita zone ends.
    /// </summary>
    public bool huboZonaEspecial = false;
    public bool crearTermo = false;
    /// <summary>
    /// Cannabis countdown state for resolverCreacionCannavis: deboCrearCannabis means a countdown
    /// is wanted, unaVezCannabis means its start time has not been recorded yet, and timerCannabis
    /// holds that start time.
    /// </summary>
    private bool deboCrearCannabis = true;
    private bool unaVezCannabis = true;
    float timerCannabis;
    /// <summary>
    /// Set when the rolled zone is a static obstacle zone, which tells the obstacle branch to fill
    /// the new platform with crearZonaFija.
    /// </summary>
    bool esZonaFija;
    /// <summary>
    /// Zone requests consumed by the special-platform chain in Update. The obstacle request comes
    /// from the zone roll and the rest from the distance checkpoints; police, vespa and bottle can
    /// also come from recrearPlataformasEspeciales.
    /// </summary>
    private bool crearZonaObstaculo = false;
    private bool crearZonaMariquitas = false;
    private bool crearZonaPolicia = false;
    private bool crearZonaVespa = false;
    private bool crearZonaBotella = false;
    /// <summary>
    /// Unlocked by distance in Update: double jump past 2300 metres, hachis and mariquitas past
    /// 5000.
    /// </summary>
    private bool creacionDobleSaltoHabilitada = false;
    private bool creacionDeHachisHabilitada = false;
    private bool creacionDeMariquitasHabilitada = false;
    /// <summary>
    /// Set by the police, bottle and vespa zone methods. While it is set, the next zone roll is
    /// skipped and the hachis, bajon and banana branches wait.
    /// </summary>
    private bool crearZonaComun = false;
    /// <summary>
    /// Exclusive upper bound of the zone roll; a roll of 0 selects a zone, so with 9 about one step
    /// in nine asks for one.
    /// </summary>
    int RANDOM_ZONA = 9; //default 9
    /// <summary>
    /// Current exclusive upper bound of the mariquita roll, where 0 wins, so 10 gives a 1 in 10
    /// chance; a mariquita zone drops it to 2 for 15 seconds.
    /// </summary>
    int RANDOM_MARIQUITA_CREACION = 10;

    /// <summary>
    /// Request to put a bichoColorado on the next common platform and slow the jump.
    /// </summary>
    public bool crearBichoColorado;    
    /// <summary>
    /// Keeps the jump slowdown from being applied more than once.
    /// </summary>
    public bool cambieVelocidadPorBicho = false;
    /// <summary>
    /// Marker left by a special platform ("huboGigante", "huboDescanso" or "huboBanana"); the next
    /// common platform reads it to use a fixed gap and a 150 unit drop, then clears it.
    /// </summary>
    public string tipoPlat = "";
    public string paisStr;
    /// <summary>
    /// Scratch values for placing pickups from the new platform's BoxCollider.
    /// </summary>
    public BoxCollider boxColliderPlat;
    public float posXCollider;
    public float posYCollider;
    /// <summary>
    /// Mariquita zone state: the active flag and the start time; Update ends the zone after 15
    /// seconds.
    /// </summary>
    bool hayZonaMariquitas = false;
    float timerZonaMariquitas;
    /// <summary>
    /// Set when a pickup is placed on the new common platform, so randomMariquita is skipped for
    /// that platform; reset after each common step.
    /// </summary>
    bool creoPremio = false;
    int zonasCreadas = 0;
    /// <summary>
    /// Set when randomSaltoDoble puts a miniGrillo on the new platform; the next common platform is
    /// then large and placed with the wider double-jump gap.
    /// </summary>
    bool saltoDoble;
    /// <summary>
    /// metrosInt at the last lowering of VALOR_RANDOM_MARIQUITA.
    /// </summary>
    float metrosMariquita = 0;
    /// <summary>
    /// Set when a police, vespa or bottle zone is made; the next common platform moves the matching
    /// wreck sprite onto itself.
    /// </summary>
    bool dibujarVespaReventada;
    bool dibujarCaballoReventado;
    bool dibujarPoliciaReventado;

    /// <summary>
    /// Cannabis leaves recycled by obtenerCannabis, which rotates over the first two entries.
    /// </summary>
    public GameObject[] pCannabis;
    /// <summary>
    /// Next pool slot for each kind; each wraps at its pool size, and volverIndiceAtras steps them
    /// back.
    /// </summary>
    int indexPDescanso = 0;
    int indexPGigante = 0;
    int indexPBanana = 0;
    int indexPChica = 0;
    int indexPMediana = 0;
    int indexPGrande = 0;
    int indexPRoca = 0;
    int indexPFuego = 0;
    int indexPCaracol = 0;
    int indexPMiniGrillo = 0;
    int indexPCannabis = 0;

    /// <summary>
    /// Last zone choice and last moving-zone choice, so the same one is not rolled twice in a row.
    /// </summary>
    int randomAnterior = -1;
    int randomAnterior2 = -1;
    int platIndex = 0;
    /// <summary>
    /// One latch shared by all distance checkpoints: a checkpoint closes it and records
    /// timeHarcoded, and Update reopens it 10 seconds later.
    /// </summary>
    bool unaVezCreacionHarcoded = true;
    float timeHarcoded = 0;
    /// <summary>
    /// Pickup chosen last by escojerCrearUnoSolo; that pickup cannot be chosen on the next pick.
    /// </summary>
    int premioAnterior = 0;
    /// <summary>
    /// Platforms created since the Bajon platform, counted while crearPlatHamburguesa is set.
    /// </summary>
    int cantPlatHamb = 0;
    bool unaVezBotella = true;
    /// <summary>
    /// Makes the hachis timer start once, on the first frame past 5000 metres.
    /// </summary>
    bool primeraVezHachis = true;
    /// <summary>
    /// One referenced scene object per pickup kind; the object is reactivated and moved instead of
    /// being instantiated.
    /// </summary>
    public GameObject brownie;
    public GameObject hachis;
    public GameObject hongo;
    public GameObject juca;
    public GameObject cannabis;
    public GameObject cartelZona;
    /// <summary>
    /// Consecutive zone rolls that did not select a zone; the eighth one is turned into a zone.
    /// </summary>
    float zonasComunes = 0;
    /// <summary>
    /// Set from outside to end the run: the next creation step builds a Final rest platform and
    /// stops the loop.
    /// </summary>
    public bool crearPlataformaFinal;
	                                                      
    /// <summary>
    /// Zone kind picked by crearZonaOPlataformaComun; it selects the name suffix, the sign and the
    /// obstacle prefabs.
    /// </summary>
    public tipoZonaEnum tipoZona;


    /// <summary>
    /// Finds the scene object named criki and its criki component, starts the brownie, hongo, juca,
    /// extra life and banana timers, and builds the pools. The hachis timer is not started here
    /// because randomHachis does nothing before 5000 metres. sceneSchedulerJS must already be
    /// assigned, because the timer methods read its metrosInt.
    /// </summary>
    public virtual void Start()
    {
        timeGlobal = Time.time;
        crikiJS = (criki)GameObject.Find("criki").GetComponent(typeof(criki));
        timerZonaMariquitas = Time.time;
        // Every run starts in HOLANDA; the resource names below are built from this string.
        paisStr = "HOLANDA";
        crikiJS.setearDeltaPlatEspecial();

        randomBrownie();
        randomHongo();
        randomJuca();
        randomExtraLife();
        randomBanana();
        instanciarPlataformas(paisStr);
    }

    /// <summary>
    /// Destroys every pooled platform and miniGrillo; the loop bounds 2 and 6 match the array sizes
    /// built by instanciarPlataformas. cambiarPlatPais calls it just before building new pools.
    /// Platforms instantiated outside the pools, such as the Pais rest platform, are not touched.
    /// </summary>
    public virtual void destruirPlataformas()
    {
        for (int a = 0; a < 2; a++)
        {
            UnityEngine.Object.Destroy(pDescanso[a]);
            UnityEngine.Object.Destroy(pGigante[a]);
            UnityEngine.Object.Destroy(pBanana[a]);
        }
        for (int a = 0; a < 6; a++)
        {
            UnityEngine.Object.Destroy(pChica[a]);
            UnityEngine.Object.Destroy(pMediana[a]);
            UnityEngine.Object.Destroy(pGrande[a]);
            UnityEngine.Object.Destroy(pMiniGrillo[a]);
        }
    }

    /// <summary>
    /// Builds the pools for one country from Resources prefabs whose names end in the country
    /// string. Each copy loses Unity's "(Clone)" suffix so its name matches the prefab name that
    /// the size lookups test; its plataforma component is initialised and it stays inactive until
    /// handed out. The common sizes also get "Simple" appended, for example
    /// plataforma2HOLANDA(Clone) becomes plataforma2HOLANDASimple; crearPlataformaComunNueva strips
    /// it on reuse and Update adds it back.
    /// </summary>
    public virtual void instanciarPlataformas(string pais)
    {
        // These array sizes fix where the rotating indices wrap: 2 for the special kinds, 6 for
        // the common sizes.
        pDescanso = new GameObject[2];
        pGigante = new GameObject[2];
        pBanana = new GameObject[2];
        pChica = new GameObject[6];
        pMediana = new GameObject[6];
        pGrande = new GameObject[6];
        pMiniGrillo = new GameObject[6];

        int a = 0;
        string b;
        for (a = 0; a < 2; a++)
        {
            pDescanso[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataformaDescanso" + pais));
            b = pDescanso[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            pDescanso[a].name = b;
            ((plataforma)pDescanso[a].GetComponent(typeof(plataforma))).inicializarValores();
            pDescanso[a].active = false;
        }
        for (a = 0; a < 2; a++)
        {
            pGigante[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataformaGigante" + pais));
            b = pGigante[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            pGigante[a].name = b;
            ((plataforma)pGigante[a].GetComponent(typeof(plataforma))).inicializarValores();
            pGigante[a].active = false;
        }
        for (a = 0; a < 2; a++)
        {
            pBanana[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataformaBanana" + pais));
            b = pBanana[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            pBanana[a].name = b;
            ((plataforma)pBanana[a].GetComponent(typeof(plataforma))).inicializarValores();
            pBanana[a].active = false;
        }

        for (a = 0; a < 6; a++)
        {
            pChica[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataforma3" + pais));
            b = pChica[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            b = b + "Simple";
            pChica[a].name = b;
            ((plataforma)pChica[a].GetComponent(typeof(plataforma))).inicializarValores();
            pChica[a].active = false;
        }
        for (a = 0; a < 6; a++)
        {
            pMediana[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataforma2" + pais));
            b = pMediana[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            b = b + "Simple";
            pMediana[a].name = b;
            ((plataforma)pMediana[a].GetComponent(typeof(plataforma))).inicializarValores();
            pMediana[a].active = false;
        }

        for (a = 0; a < 6; a++)
        {
            pGrande[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataforma1" + pais));
            b = pGrande[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            b = b + "Simple";
           
            pGrande[a].name = b;
            ((plataforma)pGrande[a].GetComponent(typeof(plataforma))).inicializarValores();
            pGrande[a].active = false;
        }

        for (a = 0; a < 6; a++)
        {
            // miniGrillo has no country variant and no plataforma component to initialise.
            pMiniGrillo[a] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("miniGrillo"));
            b = pMiniGrillo[a].name.Split(new string[] { "(Clone)" }, StringSplitOptions.None)[0];
            pMiniGrillo[a].name = b;
            pMiniGrillo[a].active = false;
        }
    }

    /// <summary>
    /// Called right after a special platform is placed. It finds the active platform whose counter
    /// is one below contPlataforma, which is the one built in the previous step. If that platform
    /// carries a miniGrillo child, it detaches and hides the child and renames the platform to its
    /// plain common name, dropping the dobleSalto suffix. Example: with contPlataforma 42,
    /// plataforma3HOLANDASimpledobleSalto__41 becomes plataforma3HOLANDASimple__41.
    /// </summary>
    public virtual void eliminarMiniGrilloAnterior()
    {
        GameObject[] gobjList = GameObject.FindGameObjectsWithTag("plataforma");
        foreach (GameObject gobj in gobjList)
        {
            if (gobj.active)
            {
                // The new platform has no counter yet, so comparing by name keeps it out of the
                // search.
                if (gobj.name != plataformaNueva.name)
                {
                    if (gobj.name.Contains("__"))
                    {
                        string str2 = gobj.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
                        int contPlat = UnityBuiltins.parseInt(str2);
                        // contPlataforma was already raised for the current step, so a counter one
                        // below it marks the previous step's platform.
                        if ((contPlat + 1) == contPlataforma)
                        {
                            Transform miniGrillo = gobj.transform.Find("miniGrillo");
                            if (miniGrillo != null)
                            {
                                // Unparented and inactive, the miniGrillo is a free pool object
                                // again for obtenerMiniGrillo.
                                miniGrillo.parent = null;
                                miniGrillo.gameObject.active = false;
                                string str3 = gobj.name.Split(new string[] { "__" }, StringSplitOptions.None)[0];
                                str3 = volverNombreAPlatComun(str3);
                                gobj.name = str3 + "__" + str2;
                            }
                        }
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Switches to the country that sceneScheduler returns next and rebuilds the pools for it. The
    /// pool indices are kept; they stay in range because the new arrays have the same sizes. Later
    /// name rebuilding uses the new paisStr.
    /// </summary>
    public virtual void cambiarPlatPais()
    {
        paisStr = sceneSchedulerJS.obtenerProximoPais();
        UnityEngine.Debug.Log("cambiando pais con plataforma " + paisStr);
        destruirPlataformas();
        instanciarPlataformas(paisStr);
    }

    /// <summary>
    /// Sets the given sprite on each direct child of plat whose name contains "plataforma"; every
    /// such child must carry a tk2dSprite component.
    /// </summary>
    public virtual void cambiarSpritePais(GameObject plat, string sprite)
    {
        foreach (Transform child in plat.transform)
        {
            if (child.name.Contains("plataforma"))
            {
                ((tk2dSprite)child.GetComponent(typeof(tk2dSprite))).SetSprite(sprite);
            }
        }
    }

    /// <summary>
    /// Per-frame driver. While comenzar is set, it runs at most one creation step per interval,
    /// then handles the mariquita zone timeout, the mariquita difficulty ramp and the checkpoint
    /// latch. The distance unlocks and checkpoint checks at the end run every frame, even when
    /// comenzar is false. A creation step builds the first special platform whose request and
    /// conditions hold, in a fixed priority order, or else builds and decorates a common platform.
    /// It then names the result with the step counter and makes it current.
    /// </summary>
    public virtual void Update()
    {
        if (comenzar)
        {
            // Two gates: the creation interval must have passed, and the current platform's centre
            // must be less than 240 units past the camera's x, so platforms are added only as the
            // camera catches up.
            if (Time.time - timer > variableGlobal.TIME_CREACION_PLAT)
            {
                if (plataformaActual.transform.position.x < tkCamera.transform.position.x + 240)
                {
                    timer = Time.time;
                    // Raised before anything is built, so both eliminarMiniGrilloAnterior and the
                    // final name use this step's number.
                    contPlataforma++;
                    // Advances the cannabis countdown once per step; on common steps,
                    // generacionDeObjetosYPremios advances it a second time.
                    resolverCreacionCannavis();

                    if (crearPlatHamburguesa)
                        cantPlatHamb++;
                    
                    // Measures the current platform. The edges use integer halves: centre 1000 and
                    // sizeX 401 give posXIni 800, posXFin 1200 and posXMedia 1000.
                    hallarSizeXPlataforma();
                    hallarSizeYPlataforma();
                    this.posX = (int)plataformaActual.transform.position.x;
                    this.posXIni = (this.posX - (this.sizeX / 2));
                    this.posXFin = (this.posX + (this.sizeX / 2));
                    this.posXMedia = (posXIni + posXFin) / 2;
                    // May set crearZonaObstaculo, tipoZona and esZonaFija for the obstacle branch
                    // later in this same step.
                    crearZonaOPlataformaComun();
                    // With no pickup effect running, this tries to leave only one of the hongo,
                    // juca, brownie and hachis requests set.
                    if (!huboCreacionPremio)
                        escojerCrearUnoSolo();

                    // Priority chain: only the first branch whose conditions hold runs in a step,
                    // and a request that loses stays set for a later step. Most special branches
                    // wait while a mariquita sits on the current platform.
                    if (crearPlataformaFinal)
                    {
                        comenzar = false;
                        crearPlataformaFinal = false;
                        // Final rest platform placed past the current right edge. Rest, giant and
                        // banana platforms report sizeY 0, so after one of them the y offset is
                        // just 70.
                        crearPlataformaNueva(1, posXFin + despYPlatDescanso() + deltaDespMethod(), plataformaActual.transform.position.y + sizeY/2 + 70, "Final");
                        // canteroFinal is positioned from the final platform: 157 above it and 10
                        // left of its centre.
                        GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("canteroFinal"));
                        obj.transform.position = new Vector3(obj.transform.position.x, plataformaNueva.transform.position.y + 157, obj.transform.position.z);
                        obj.transform.position = new Vector3(plataformaNueva.transform.position.x - 10, obj.transform.position.y, obj.transform.position.z);
                    }

                    else
                        if (crearPlatHamburguesa && !mariquitaCreada && cantPlatHamb>8)
                        {
                            crearPlatHamburguesa = false;
                            
                            // Fixed gap from the current right edge: 315 plus the jump distance
                            // minus 85.
                            proxPlataformaX = posXFin + 315 + variableGlobal.DELTA_SALTO - 85;

                            crearPlataformaNueva(2, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "");
                            // Each special branch calls this after placing its platform, to remove
                            // a double-jump marker left on the previous platform.
                            eliminarMiniGrilloAnterior();
                            GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("hamburguesa"));
                            obj.transform.position = new Vector3(plataformaNueva.transform.position.x - 40, obj.transform.position.y, obj.transform.position.z);
                            obj.transform.position = new Vector3(obj.transform.position.x, plataformaNueva.transform.position.y + 220, obj.transform.position.z);

                            // Tells the next common platform to use fixed placement after this
                            // giant one.
                            this.tipoPlat = "huboGigante";
                        }

                        else if (crearPlataformaDescanso && !mariquitaCreada)
                        {
                            // A fresh instance, not a pool member. It gets a destruirObj component
                            // below, started with tiempoDestruccion 20.
                            plataformaNueva = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("plataformaDescanso" + paisStr));
                            eliminarMiniGrilloAnterior();
                            plataformaNueva.transform.position = new Vector3(plataformaNueva.transform.position.x, plataformaActual.transform.position.y + this.sizeY / 2 + 70, plataformaNueva.transform.position.z);
                            plataformaNueva.transform.position = new Vector3(posXFin + despYPlatDescanso(), plataformaNueva.transform.position.y, plataformaNueva.transform.position.z);
                            // The Pais suffix is what eliminarYCambiarTodasPlataformas looks for
                            // to request this platform again. The name keeps "(Clone)", which the
                            // Contains-based size lookups ignore.
                            plataformaNueva.name = plataformaNueva.name + "Pais";
                            plataformaNueva.AddComponent(typeof(destruirObj));
                            ((destruirObj)plataformaNueva.GetComponent(typeof(destruirObj))).comenzar = true;
                            ((destruirObj)plataformaNueva.GetComponent(typeof(destruirObj))).tiempoDestruccion = 20;
                            tipoPlat = "huboDescanso";
                            crearPlataformaDescanso = false;
                        }

                        else if (crearHachis && !mariquitaCreada && !huboCreacionPremio && !crearZonaComun && sceneSchedulerJS.distanciaPaisEstado > 300)
                        {
                            crearHachis = false;
                            randomHachis();

                            UnityEngine.Debug.Log("TRATANDO DE CREAR HACHIS...LO CREA");
                            proxPlataformaX = posXFin + 210 + variableGlobal.DELTA_SALTO / 2;
                            crearPlataformaNueva(0, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "");
                            eliminarMiniGrilloAnterior();
                            // The single hachis object is moved onto the banana platform, 190 left
                            // of its centre and 45 above it.
                            hachis.active = true;
                            hachis.transform.position = new Vector3(plataformaNueva.transform.position.x - 190, hachis.transform.position.y, hachis.transform.position.z);
                            hachis.transform.position = new Vector3(hachis.transform.position.x, plataformaNueva.transform.position.y + 45, hachis.transform.position.z);
                            this.tipoPlat = "huboBanana";
                            // Remembered so eliminarYCambiarPlataformas10Hoja can act on this
                            // platform later.
                            plataFormaHachis = plataformaNueva;
                        }

                        else if (crearZonaObstaculo && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado > 120) 
                        {
                            crearZonaObstaculo = false;
                            tipoPlat = "huboDescanso";
                            // The suffixes are mixed case while paisStr is upper case, so the
                            // case-sensitive Contains tests in the zone methods only see the
                            // suffix. For example, plataformaDescansoCOLORADORocaGiganteColorado
                            // matches "Colorado" through its suffix alone. Static zones keep an
                            // empty suffix.
                            string str = "";
                            if (tipoZona == tipoZonaEnum.CARACOL || tipoZona == tipoZonaEnum.CARACOL_RAPIDO)
                                str = "Caracol";

                            if (tipoZona == tipoZonaEnum.QUESO_MOVIBLE)
                                str = "QuesoMovible";

                            if (tipoZona == tipoZonaEnum.MATA_MOVIBLE)
                                str = "MataMovible";

                            else if (tipoZona == tipoZonaEnum.COCO_MOVIBLE)
                                str = "CocoMovible";

                            else if (tipoZona == tipoZonaEnum.MATA_GIGANTE_MOVIBLE)
                                str = "RocaGiganteColorado";

                            else if (tipoZona == tipoZonaEnum.QUESO_GRANDE_MOVIBLE)
                                str = "QuesoGiganteHolanda";

                            else if (tipoZona == tipoZonaEnum.PIEDRA_MOVIBLE)
                                str = "RocaGigante";

                            UnityEngine.Debug.Log("Creando zona" + tipoZona);
                            crearPlataformaNueva(1, posXFin + despYPlatDescanso()+deltaDespMethod(), plataformaActual.transform.position.y + this.sizeY / 2 + 70, str);
                            eliminarMiniGrilloAnterior();

                            // Only static zones are filled here, by crearZonaFija on
                            // plataformaNueva.
                            if (esZonaFija)
                            {
                                esZonaFija = false;
                                crearZonaFija();
                            }

                            // Picks the sign for the zone; QUESO_GRANDE_MOVIBLE,
                            // MATA_GIGANTE_MOVIBLE and PIEDRA_MOVIBLE match none of these cases
                            // and get no sign.
                            if (tipoZona == tipoZonaEnum.CARACOL || tipoZona == tipoZonaEnum.CARACOL_RAPIDO)
                            {                        
                                instanciarCartel("zona_caracol", 2, 0);
                            }

                            else if (tipoZona == tipoZonaEnum.QUESO_MOVIBLE)
                            {                             
                                instanciarCartel("zona_cheese", 2, 0);
                            }

                            else if (tipoZona == tipoZonaEnum.MATA_MOVIBLE)
                            {                             
                                instanciarCartel("zona_mata", 2, 0);
                            }

                            else if (tipoZona == tipoZonaEnum.PIEDRA_CHICA || tipoZona == tipoZonaEnum.PIEDRA_MEDIANA || tipoZona == tipoZonaEnum.PIEDRA_GRANDE
                                || tipoZona == tipoZonaEnum.PIEDRA_COLORADO || tipoZona == tipoZonaEnum.PIEDRA_JAMAICA)
                            {
                                instanciarCartel("zona_rocas", 2, 0);
                            }

                            else if (tipoZona == tipoZonaEnum.FUEGO_CHICO || tipoZona == tipoZonaEnum.FUEGO_MEDIANO || tipoZona == tipoZonaEnum.FUEGO_GIGANTE)
                            {
                                if (paisStr == "HOLANDA")
                                {                              
                                    instanciarCartel("zona_fire", 2, 0);
                                }
                                else
                                {                               
                                    instanciarCartel("zona_fire", 2, 0);
                                }
                            }

                            else if (tipoZona == tipoZonaEnum.COCO_MOVIBLE || tipoZona == tipoZonaEnum.COCO)
                            {                                                      
                                instanciarCartel("zona_coco", 2, 0);                                                                
                            }

                            else if (tipoZona == tipoZonaEnum.CACTUS)
                            {                                
                                instanciarCartel("zona_cactus", 2, 0);
                            }
                            else if (tipoZona == tipoZonaEnum.ROLO)
                            {                                
                                instanciarCartel("zona_log", 2, 0);
                            }
                            else if (tipoZona == tipoZonaEnum.TRONCO)
                            {                                
                                instanciarCartel("zona_tree", 2, 30);
                            }
                        }

                        else if (crearZonaPolicia && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado > 120)
                        {
                            crearZonaPolicia = false;
                            dibujarPoliciaReventado = true;
                            dibujarCaballoReventado = true;
                            crearPlataformaNueva(1, posXFin + despYPlatDescanso(), plataformaActual.transform.position.y + this.sizeY / 2 + 70, "Policia");
                            eliminarMiniGrilloAnterior();
                            tipoPlat = "huboDescanso";
                        }

                        else if (crearZonaVespa && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado > 120)
                        {
                            crearZonaVespa = false;
                            dibujarVespaReventada = true;
                            crearPlataformaNueva(1, posXFin + despYPlatDescanso(), plataformaActual.transform.position.y + this.sizeY / 2 + 70, "Vespa");
                            eliminarMiniGrilloAnterior();
                            tipoPlat = "huboDescanso";
                            crearBanana = false;
                            randomBanana();
                        }

                        else if (crearZonaBotella && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado > 120)
                        {
                            crearZonaBotella = false;
                            dibujarCaballoReventado = true;
                            crearPlataformaNueva(1, posXFin + despYPlatDescanso(), plataformaActual.transform.position.y + this.sizeY / 2 + 70, "Botella");
                            eliminarMiniGrilloAnterior();
                            tipoPlat = "huboDescanso";
                            crearBanana = false;
                            randomBanana();
                        }

                        else if (crearTermo && !huboCreacionPremio && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado>450)
                        {
                            huboZonaEspecial = true;
                            crearTermo = false;
                            // Sets huboCreacionPremio with the termo duration, which blocks the
                            // other pickups until the expiry code below ends the effect.
                            huboCreacionPremioMethod(variableGlobal.PREMIO_TERMO);
                            eliminarPremios();
                            GameObject objTermo = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("termo"));
                            proxPlataformaX = posXFin + 315 + variableGlobal.DELTA_SALTO - 85+deltaDespMethod();


                            crearPlataformaNueva(2, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "");
                            eliminarMiniGrilloAnterior();
                            objTermo.transform.position = new Vector3(plataformaNueva.transform.position.x - 40, objTermo.transform.position.y, objTermo.transform.position.z);
                            objTermo.transform.position = new Vector3(objTermo.transform.position.x, plataformaNueva.transform.position.y + 220, objTermo.transform.position.z);
                            objTermo.transform.parent = plataformaNueva.transform;


                            instanciarCartel("zona_bichos", 1, 0);
                            this.tipoPlat = "huboGigante";
                        }

                        else if (crearPlatBajon && !huboCreacionPremio && !mariquitaCreada && !crearZonaComun)
                        {
                            crearPlatBajon = false;
                            sceneSchedulerJS.habilitarTexto("bajon");
                            proxPlataformaX = posXFin + 210 + variableGlobal.DELTA_SALTO - 85+deltaDespMethod();

                            crearPlataformaNueva(0, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "Bajon");
                            eliminarMiniGrilloAnterior();
                            crearPlatHamburguesa = true;
                            cantPlatHamb = 0;                           
                            this.tipoPlat = "huboBanana";
                        }

                        else if (crearBanana && !mariquitaCreada && !crearZonaComun)
                        {
                            crearBanana = false;
                       
                            randomBanana();
                            proxPlataformaX = posXFin + 210 + variableGlobal.DELTA_SALTO - 85 + deltaDespMethod();

                            crearPlataformaNueva(0, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "");
                            eliminarMiniGrilloAnterior();
                            GameObject banana1 = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("banana"));
                            banana1.transform.position = new Vector3(plataformaNueva.transform.position.x - 50, banana1.transform.position.y, banana1.transform.position.z);
                            // Banana y comes from the shared special-platform offset, with small
                            // country corrections below.
                            banana1.transform.position = new Vector3(banana1.transform.position.x, plataformaNueva.transform.position.y + variableGlobal.DESP_PLAT_ESPECIAL - 51, banana1.transform.position.z);

                            if (paisStr == "URUGUAY")
                                banana1.transform.position = new Vector3(banana1.transform.position.x, banana1.transform.position.y - 15, banana1.transform.position.z);

                            if (paisStr == "CALIFORNIA")
                                banana1.transform.position = new Vector3(banana1.transform.position.x, banana1.transform.position.y - 10, banana1.transform.position.z);

                            this.tipoPlat = "huboBanana";
                        }

                        else if (crearZonaMariquitas && !mariquitaCreada && !huboZonaEspecial && sceneSchedulerJS.distanciaPaisEstado > 300)
                        {
                            proxPlataformaX = posXFin + 210 + variableGlobal.DELTA_SALTO - 85;

                            crearPlataformaNueva(0, proxPlataformaX, plataformaActual.transform.position.y + this.sizeY / 2 + 70, "");
                            eliminarMiniGrilloAnterior();
                            instanciarCartel("zona_maricas", 0, 10);
                            this.tipoPlat = "huboBanana";
                            crearZonaMariquitas = false;
                            RANDOM_MARIQUITA_CREACION = 2;
                            timerZonaMariquitas = Time.time;
                            hayZonaMariquitas = true;
                            huboZonaEspecial = true;
                        }

                        else //la plataforma es comun
                        {
                            // Common platform. Random.Range with int arguments excludes the max,
                            // so the size is 1, 2 or 3.
                            randomNumPlataforma = Mathf.Floor(UnityEngine.Random.Range(1, 4));

                            // A pending pickup or wreck forces a large platform while no pickup
                            // effect is running.
                            if(crearExtraLife || crearHongo || crearBrownie || crearJuca || dibujarVespaReventada || dibujarCaballoReventado || dibujarPoliciaReventado)//para que la mariquita no interfiera en la creacion de premios
                                if(!huboCreacionPremio)
                                    randomNumPlataforma = 1;

                            // After a mariquita or a double-jump marker, the next platform is also
                            // large.
                            if (mariquitaCreada || saltoDoble)
                                randomNumPlataforma = 1;

                            // crearPlataformaComunNueva strips the name back to its prefab base,
                            // and Simple is appended again here.
                            crearPlataformaComunNueva((int)randomNumPlataforma);
                            plataformaNueva.name = plataformaNueva.name + "Simple";

                            if (effectoHongo1)
                                ((plataforma)plataformaNueva.GetComponent(typeof(plataforma))).effectoHongo = true;
                            cont = cont + 1;
                            // 0 or 1; chooses between the two mariquita gaps below.
                            randomPosPorMariquita = (int) Mathf.Floor(UnityEngine.Random.Range(0, 2));

                            // Horizontal placement, first match wins: double jump, pending pickup,
                            // plain random, then the two mariquita gaps. Example for the random
                            // case: posXIni 800, posXMedia 1000, DELTA_SALTO 200 and a half width
                            // of 150 put the centre between 1150 and 1350.
                            if (saltoDoble)
                            {
                                // The double-jump gap is measured from the right edge, so it is
                                // wider than the normal gaps, which are measured from the left
                                // edge.
                                proxPlataformaX = posXFin + variableGlobal.DELTA_SALTO + 50 + hallarSizeXPlataforma(plataformaNueva.name) / 2;
                                saltoDoble = false;
                            }
                            else
                            {
                                if ((crearExtraLife || crearHongo || crearBrownie || crearJuca) && !huboCreacionPremio)//para que la mariquita no interfiera en la creacion de premios
                                    proxPlataformaX = posXIni + variableGlobal.DELTA_SALTO + hallarSizeXPlataforma(plataformaNueva.name) / 2;
                                        
                                else if (!mariquitaCreada)
                                {
                                    proxPlataformaX = UnityEngine.Random.Range(posXIni + variableGlobal.DELTA_SALTO + hallarSizeXPlataforma(plataformaNueva.name) / 2, posXMedia + variableGlobal.DELTA_SALTO + hallarSizeXPlataforma(plataformaNueva.name) / 2);
                                }
                                else if (mariquitaCreada && randomPosPorMariquita == 0)
                                {
                                    proxPlataformaX = this.posXIni + 30 + variableGlobal.DELTA_SALTO + hallarSizeXPlataforma(plataformaNueva.name) / 2;
                                }

                                else
                                {
                                    // resolverMariquitaOCambioPlat tests against this same
                                    // distance, with a 10 unit tolerance, to decide whether a
                                    // mariquita can stay.
                                    proxPlataformaX = posXFin + variableGlobal.DESP_MARIQUITA + hallarSizeXPlataforma(plataformaNueva.name) / 2 - 30;
                                }
                            }
                            // A mariquita only affects the step right after it.
                            mariquitaCreada = false;
                         
                            // deltaX is how far the centre lies past a platform left-aligned with
                            // the current one. The rise deltaY is deltaX times sqrt(3)/3, about
                            // 0.577, so a deltaX of 300 lifts the new platform about 173 units.
                            deltaX = proxPlataformaX - (posXIni + hallarSizeXPlataforma(plataformaNueva.name)/2);
                            deltaY = Mathf.Sqrt(3) / 3 * deltaX;

                            // After a special platform the gap is fixed from its right edge and
                            // the new platform sits 150 lower, overriding the placement above.
                            if (tipoPlat == "huboGigante")
                            {
                                proxPlataformaX = posXFin + hallarSizeXPlataforma(plataformaNueva.name) / 2 + variableGlobal.DELTA_SALTO - 85 + deltaDespMethod();
                                   
                                deltaY = -150;
                                tipoPlat = "";
                            }

                            if (tipoPlat == "huboDescanso")
                            {
                                proxPlataformaX = posXFin + hallarSizeXPlataforma(plataformaNueva.name) / 2 + variableGlobal.DELTA_SALTO - 85 + deltaDespMethod();

                                deltaY = -150;
                                tipoPlat = "";
                            }
                            if (tipoPlat == "huboBanana")
                            {
                                // Banana platforms are measured from fixed offsets of their
                                // centre, +100 and +193, instead of sizeX; a banana at x 2000
                                // gives posXFin 2193.
                                posXIni = (int)(plataformaActual.transform.position.x + 100);
                                posXFin = (int)(plataformaActual.transform.position.x + 193);

                                proxPlataformaX = posXFin + hallarSizeXPlataforma(plataformaNueva.name) / 2 + variableGlobal.DELTA_SALTO - 85 +deltaDespMethod();
                                deltaY = -150;
                                tipoPlat = "";
                            }

                            // Applies the chosen x, and the current platform's y plus deltaY.
                            plataformaNueva.transform.position = new Vector3(proxPlataformaX, plataformaNueva.transform.position.y, plataformaNueva.transform.position.z);
                            plataformaNueva.transform.position = new Vector3(plataformaNueva.transform.position.x, plataformaActual.transform.position.y + deltaY, plataformaNueva.transform.position.z);


                            GameObject bichoReventado = null;
                            float deltaYBichoReventado = 50;
                            // Moves the caballo wreck onto the new platform. If a live caballito
                            // exists, it takes the position through setearPosReventado; otherwise
                            // the bichoReventado1 sprite is moved. posXBichoReventado adds a
                            // per-country x offset, and the y is 50 above the platform centre.
                            if (dibujarCaballoReventado)
                            {
                                dibujarCaballoReventado = false;
                                GameObject caballitoOBJ = GameObject.Find("caballito(Clone)");
                                if (caballitoOBJ != null)
                                    ((caballito)caballitoOBJ.GetComponent(typeof(caballito))).setearPosReventado(plataformaNueva.transform.position.x+posXBichoReventado(), plataformaNueva.transform.position.y + deltaYBichoReventado);
                                else
                                {                                   
                                    bichoReventado = GameObject.Find("bichoReventado1(Clone)");
                                    if (bichoReventado != null)
                                    {                                      
                                        bichoReventado.transform.position = new Vector3(plataformaNueva.transform.position.x+posXBichoReventado(), bichoReventado.transform.position.y, bichoReventado.transform.position.z);
                                        bichoReventado.transform.position = new Vector3(bichoReventado.transform.position.x, plataformaNueva.transform.position.y+deltaYBichoReventado, bichoReventado.transform.position.z);
                                    }                                   
                                }
                                
                            }

                            // Same for the police wreck, falling back to bichoReventado3.
                            if (dibujarPoliciaReventado)
                            {
                                dibujarPoliciaReventado = false;
                                GameObject policiaOBJ = GameObject.Find("policia(Clone)");
                                if (policiaOBJ != null)
                                    ((policia)policiaOBJ.GetComponent(typeof(policia))).setearPosReventado(plataformaNueva.transform.position.x+posXBichoReventado(), plataformaNueva.transform.position.y + deltaYBichoReventado);
                                else
                                {                                                                   
                                    bichoReventado = GameObject.Find("bichoReventado3(Clone)");
                                    if (bichoReventado != null)
                                    {
                                        bichoReventado.transform.position = new Vector3(plataformaNueva.transform.position.x+posXBichoReventado(), bichoReventado.transform.position.y, bichoReventado.transform.position.z);
                                        bichoReventado.transform.position = new Vector3(bichoReventado.transform.position.x, plataformaNueva.transform.position.y + deltaYBichoReventado, bichoReventado.transform.position.z);
                                    }                                   
                                }
                            }

                            // Same for the vespa wreck, falling back to bichoReventado.
                            if (dibujarVespaReventada)
                            {
                                dibujarVespaReventada = false;
                                GameObject vespaOBJ = GameObject.Find("vespa(Clone)");
                                if (vespaOBJ != null)
                                    ((vespa)vespaOBJ.GetComponent(typeof(vespa))).setearPosReventado(plataformaNueva.transform.position.x + posXBichoReventado(), plataformaNueva.transform.position.y + deltaYBichoReventado);
                                else
                                {                                 
                                    bichoReventado = GameObject.Find("bichoReventado(Clone)");
                                    if (bichoReventado != null)
                                    {                                     
                                        bichoReventado.transform.position = new Vector3(plataformaNueva.transform.position.x + posXBichoReventado(), bichoReventado.transform.position.y, bichoReventado.transform.position.z);
                                        bichoReventado.transform.position = new Vector3(bichoReventado.transform.position.x, plataformaNueva.transform.position.y + deltaYBichoReventado, bichoReventado.transform.position.z);
                                    }                                   
                                }

                                
                            }

                            GameObject bichoObj;
                            // Bicho colorado: unless criki holds the termo, the jump is slowed to
                            // 0.7 once. The bicho goes on the platform's right edge, 40 below its
                            // top, with the country's chair prefab 11 left of it and 38 below it.
                            if (crearBichoColorado)
                            {

                                if (!crikiJS.tengoTermo)//Si criki tiene termo, no se cambia la velocidad
                                {
                                    if (!cambieVelocidadPorBicho)
                                    {
                                        sceneSchedulerJS.cambioSalto(0.7f);
                                        cambieVelocidadPorBicho = true;
                                    }
                                }

                                bichoObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("bichoColorado"));
                                bichoObj.transform.position = new Vector3(plataformaNueva.transform.position.x + hallarSizeXPlataforma(plataformaNueva.name) / 2, bichoObj.transform.position.y, bichoObj.transform.position.z);
                                bichoObj.transform.position = new Vector3(bichoObj.transform.position.x, plataformaNueva.transform.position.y + plataformaNueva.renderer.bounds.size.y/2 - 40, bichoObj.transform.position.z);

                                GameObject sillaReventadaOBJ =  (GameObject)UnityEngine.Object.Instantiate(Resources.Load("bichoColoradoPlataforma"+paisStr));
                                sillaReventadaOBJ.transform.position = new Vector3(bichoObj.transform.position.x - 11, sillaReventadaOBJ.transform.position.y, sillaReventadaOBJ.transform.position.z);
                                sillaReventadaOBJ.transform.position = new Vector3(sillaReventadaOBJ.transform.position.x, bichoObj.transform.position.y - 38, sillaReventadaOBJ.transform.position.z);

                                crearBichoColorado = false;
                            }

                            else if (crearExtraLife && !huboCreacionPremio)
                            {
                                crearExtraLife = false;
                                randomExtraLife();
                                GameObject extraLifeObj;
                                extraLifeObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("extraLife"));
                                this.boxColliderPlat = (BoxCollider)plataformaNueva.GetComponent(typeof(BoxCollider));
                                this.posXCollider = plataformaNueva.transform.position.x + this.boxColliderPlat.size.x / 2;
                                this.posYCollider = plataformaNueva.transform.position.y + this.boxColliderPlat.center.y + 40;
                                extraLifeObj.transform.position = new Vector3(posXCollider, extraLifeObj.transform.position.y, extraLifeObj.transform.position.z);
                                extraLifeObj.transform.position = new Vector3(extraLifeObj.transform.position.x, posYCollider - 30, extraLifeObj.transform.position.z);
                                GameObject auraObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("poderPremioAura"));
                                auraObj.transform.position = new Vector3(extraLifeObj.transform.position.x, auraObj.transform.position.y, auraObj.transform.position.z);
                                auraObj.transform.position = new Vector3(auraObj.transform.position.x, extraLifeObj.transform.position.y, auraObj.transform.position.z);
                                auraObj.transform.parent = extraLifeObj.transform;
                                extraLifeObj.transform.parent = plataformaNueva.transform;
                                creoPremio = true;
                            }
                            else if (crearJuca)
                            {
                                crearJuca = false;
                                randomJuca();
                                UnityEngine.Debug.Log("################termino de crear el JUCA " + plataformaNueva.name + "__" + contPlataforma);
                                if (!huboCreacionPremio && sceneSchedulerJS.distanciaPaisEstado>300)
                                {
                                    UnityEngine.Debug.Log("LO CREA ");            
                                    this.boxColliderPlat = (BoxCollider)plataformaNueva.GetComponent(typeof(BoxCollider));
                                    this.posXCollider = plataformaNueva.transform.position.x + this.boxColliderPlat.size.x / 2;
                                    this.posYCollider = plataformaNueva.transform.position.y + this.boxColliderPlat.center.y + 40;
                                    juca.active = true;
                                    juca.transform.position = new Vector3(posXCollider, juca.transform.position.y, juca.transform.position.z);
                                    juca.transform.position = new Vector3(juca.transform.position.x, posYCollider, juca.transform.position.z);
                                    creoPremio = true;

                                }
                            }
                            else if (crearHongo)
                            {
                                crearHongo = false;
                                randomHongo();
                                if (!huboCreacionPremio && sceneSchedulerJS.distanciaPaisEstado > 300)
                                {

                                    UnityEngine.Debug.Log("LO CREA ");
                                    this.boxColliderPlat = (BoxCollider)plataformaNueva.GetComponent(typeof(BoxCollider));
                                    this.posXCollider = plataformaNueva.transform.position.x + this.boxColliderPlat.size.x / 2;
                                    this.posYCollider = plataformaNueva.transform.position.y + this.boxColliderPlat.center.y + 50;
                                    hongo.active = true;
                                    hongo.transform.position = new Vector3(posXCollider, hongo.transform.position.y, hongo.transform.position.z);
                                    hongo.transform.position = new Vector3(hongo.transform.position.x, posYCollider, hongo.transform.position.z);
                                    creoPremio = true;

                                }
                            }
                            else if (crearHachis && !crearZonaComun)
                            {
                                crearHachis = false;
                                randomHachis();
                            }
                            else if (crearBrownie)
                            {
                                crearBrownie = false;
                                randomBrownie();
                                UnityEngine.Debug.Log("################termino de crear el BROWNIE " + plataformaNueva.name + "__" + contPlataforma);
                                      
                                if (!huboCreacionPremio && sceneSchedulerJS.distanciaPaisEstado > 400)
                                {                                 
                                    this.boxColliderPlat = (BoxCollider)plataformaNueva.GetComponent(typeof(BoxCollider));
                                    this.posXCollider = plataformaNueva.transform.position.x + this.boxColliderPlat.size.x / 2;
                                    this.posYCollider = plataformaNueva.transform.position.y + this.boxColliderPlat.center.y + 50;
                                    brownie.active = true;
                                    brownie.transform.position = new Vector3(posXCollider, brownie.transform.position.y, brownie.transform.position.z);
                                    brownie.transform.position = new Vector3(brownie.transform.position.x, posYCollider, brownie.transform.position.z);
                                    creoPremio = true;
                                }           
                            }


                            else if (crearCannabis && !huboCreacionPremio)
                            {
                                
                                crearCannabis = false;
                                timerCannabis = Time.time;
                                deboCrearCannabis = true;
                                this.boxColliderPlat = (BoxCollider)plataformaNueva.GetComponent(typeof(BoxCollider));
                                this.posXCollider = plataformaNueva.transform.position.x + this.boxColliderPlat.size.x / 2;
                                this.posYCollider = plataformaNueva.transform.position.y + this.boxColliderPlat.center.y + 30;
                                obtenerCannabis(posXCollider - 30, posYCollider + 30);
                                creoPremio = true;
                            }

                            // Rolls for a mariquita and a double jump on this platform, then
                            // checks every pickup timer; a timer that expires here takes effect on
                            // the next step.
                            generacionDeObjetosYPremios();
                            // Reset so the next platform's mariquita roll is not blocked.
                            creoPremio = false;
                        }
                    // Every branch ends here; the counter suffix, such as __42, ties this platform
                    // to its step number.
                    plataformaNueva.name = plataformaNueva.name + "__" + contPlataforma;
                    this.plataformaActual = plataformaNueva;

                    // Pickup effect expiry is checked only at creation steps, so an effect ends at
                    // the first step after its duration.
                    if (huboCreacionPremio)
                    {
                        if (Time.time - timerPremio > TIMER_PREMIO_CTTE)
                        {

                            if (premioActual == variableGlobal.PREMIO_TERMO)
                            {
                                // While any object tagged bichoColorado remains, the termo effect
                                // goes on, and the check repeats 4 seconds later.
                                if (aunExisteBichoColorado())//si hay bichos colorados
                                {
                                    timerPremio = Time.time;
                                    UnityEngine.Debug.Log("aun habia bicho colorado espero 10 seg mas");
                                    TIMER_PREMIO_CTTE = 4;
                                }

                                else
                                {
                                    // End of the termo: criki returns to the normal state, pickups
                                    // and zones are allowed again, and the power-up text and combo
                                    // animation are hidden.
                                    crikiJS.tengoTermo = false;
                                    crikiJS.cambiarEstado(variableGlobal.NORMAL);
                                    huboCreacionPremio = false;
                                    this.huboZonaEspecial = false;
                                    eliminarCreacionDeZonas();
                                    sceneSchedulerJS.textoPowerUp.active = false;
                                    sceneSchedulerJS.animacionCombo.active = false;
                                }
                            }

                            else
                            {                             
                                huboCreacionPremio = false;
                            } 
                        }
                    }
                }
            }

            if (hayZonaMariquitas)
            {
                // Mariquita zone timeout: after 15 seconds the roll bound returns to its current
                // base value and special zones are allowed again.
                if ((Time.time - timerZonaMariquitas) > 15)
                {
                    hayZonaMariquitas = false;
                    huboZonaEspecial = false;
                    RANDOM_MARIQUITA_CREACION = VALOR_RANDOM_MARIQUITA;
                    eliminarCreacionDeZonas();
                }
            }

            if (creacionDeMariquitasHabilitada && !hayZonaMariquitas)//La velocidad de aparicion de mariquitas aumenta cuando mas morado este
            {
                // metrosMariquita starts at 0, so the first frame past 5000 metres lowers the
                // bound at once. After that each further 1000 metres lowers it by 1, for example
                // 10, then 9, then 8, down to 4, a 1 in 4 chance.
                if ((sceneSchedulerJS.metrosInt - metrosMariquita) > 1000 && VALOR_RANDOM_MARIQUITA > 4)
                {
                    VALOR_RANDOM_MARIQUITA -= 1;//cuanto mas chico este el numero mas probabilidad hay de q aparesca una mariquita, asi que el i le resta 1 para q aparezca mas rapido
                    metrosMariquita = sceneSchedulerJS.metrosInt;
                    RANDOM_MARIQUITA_CREACION = VALOR_RANDOM_MARIQUITA;
                }
            }

            if (!unaVezCreacionHarcoded)
            {
                // Reopens the checkpoint latch 10 seconds after it closed.
                if ((Time.time - timeHarcoded) > 10)
                {
                    unaVezCreacionHarcoded = true;
                }
            }                      
        }

        // The distance unlocks run every frame, even while creation is paused.
        if (sceneSchedulerJS.metrosInt > 2300)
            creacionDobleSaltoHabilitada = true;

        if (sceneSchedulerJS.metrosInt > 5000)
            creacionDeMariquitasHabilitada = true;

        if (sceneSchedulerJS.metrosInt > 5000)
        {
            creacionDeHachisHabilitada = true;
            // The hachis timer starts once here, because randomHachis ignored every earlier call
            // while hachis was locked.
            if (primeraVezHachis)
            {
                randomHachis();
                primeraVezHachis = false;
            }
        }


        // Checkpoint checks run every frame while metrosInt is not negative.
        if (sceneSchedulerJS.metrosInt >= 0)
            creacionDeZonasHarcodeadas();
                        
    }

    /// <summary>
    /// Distance from the current right edge to the centre of a rest platform: half its width, plus
    /// the jump gap, minus 85. With SIZEDESCANSO 1000 and DELTA_SALTO 200 that is 500 + 200 - 85 =
    /// 615.
    /// </summary>
    public virtual float despYPlatDescanso()
    {
        return variableGlobal.SIZEDESCANSO / 2 + variableGlobal.DELTA_SALTO-85;
    }

    public virtual void despYPlatSalto()
    {
        
    }

    /// <summary>
    /// Distance checkpoints that request special platforms; bajon, policia, vespa, botella and
    /// mariquita zones each have a list of metre marks. Each mark stays live for 20 metres through
    /// estaEnRadio. All marks share one latch, so a request closes it and nothing else fires until
    /// Update reopens it 10 seconds later. When two marks match in the same frame, the earlier
    /// block in this method wins.
    /// </summary>
    public virtual void creacionDeZonasHarcodeadas()
    {
        if (estaEnRadio(1500) || estaEnRadio(3800) || estaEnRadio(5800) || estaEnRadio(7800) || estaEnRadio(9800) || estaEnRadio(11600))
        {
            if (unaVezCreacionHarcoded)
            {
                crearPlatBajon = true;
                timeHarcoded = Time.time;
                UnityEngine.Debug.Log("MANDO A CREAR BAJON");              
                unaVezCreacionHarcoded = false;
            }
        }
        
        if (estaEnRadio(5000) || estaEnRadio(6300) || estaEnRadio(7500) || estaEnRadio(10500) || estaEnRadio(14900))//Policia
        {
            if (unaVezCreacionHarcoded)
            {
                crearZonaPolicia = true;
                UnityEngine.Debug.Log("MANDO A CREAR POLICIA");              
                unaVezCreacionHarcoded = false;
                timeHarcoded = Time.time;
            }
        }

        if (estaEnRadio(6800) || estaEnRadio(8500) || estaEnRadio(10000) || estaEnRadio(14500))//Vespa
        {
            if (unaVezCreacionHarcoded)
            {
                crearZonaVespa = true;
                unaVezCreacionHarcoded = false;
                timeHarcoded = Time.time;
                UnityEngine.Debug.Log("MANDO A CREAR VESPA");
            }
        }

        if (estaEnRadio(3000) || estaEnRadio(9000) || estaEnRadio(12000) || estaEnRadio(12800))
        {
            if (unaVezCreacionHarcoded)
            {
                crearZonaBotella = true;
                unaVezCreacionHarcoded = false;
                timeHarcoded = Time.time;
                UnityEngine.Debug.Log("MANDO A CREAR CABALLO");
            }
        }

        if (estaEnRadio(12300) || estaEnRadio(13400))
        {
            if (unaVezCreacionHarcoded)
            {
                UnityEngine.Debug.Log("MANDO A CREAR MARIQUITA");
                crearZonaMariquitas = true;
                timeHarcoded = Time.time;
                unaVezCreacionHarcoded = false;
            }
        }   
    }

    /// <summary>
    /// Extra gap added to several special placements: 60 when DELTA_SALTO is 221 or more, otherwise
    /// 25.
    /// </summary>
    public virtual int deltaDespMethod()
    {
        int retValue;
        if (variableGlobal.DELTA_SALTO >= 221)
        {
            UnityEngine.Debug.Log("sumando...." + 100);
            retValue = 60;
        }

        else
            retValue = 25;

        return retValue;
    }

    /// <summary>
    /// True when metrosInt is from posicion to posicion + 20 inclusive; for 1500, both 1500 and
    /// 1520 match, while 1499 and 1521 do not.
    /// </summary>
    public virtual bool estaEnRadio(float posicion)
    {
        if ((sceneSchedulerJS.metrosInt - posicion) < 0 || (sceneSchedulerJS.metrosInt - posicion) > 20)
        {
            return false;
        }
        else
            return true;
    }

    /// <summary>
    /// Like estaEnRadio, but with open bounds and a 30 metre window: for 3000, values 3001 to 3029
    /// match, while 3000 and 3030 do not.
    /// </summary>
    public virtual bool activarEnMetros(int metros)
    {
        if ((sceneSchedulerJS.metrosInt - metros) > 0 && (sceneSchedulerJS.metrosInt - metros) < 30)
            return true;

        else
            return false;
    }

    /// <summary>
    /// Takes the next special platform from a two-slot pool (0 banana, 1 rest, 2 giant),
    /// reactivates it, moves it to (posX, posY) and renames it to its base name plus the given
    /// suffix. Each pool has two slots, so the platform moved is the one handed out two requests
    /// earlier of the same kind. Only tipo 0, 1 and 2 select a pool; any other value reuses
    /// whatever plataformaNueva already holds.
    /// </summary>
    public virtual void crearPlataformaNueva(int tipo, float posX, float posY, string name)
    {
        if (tipo == 0)
        {
            plataformaNueva = pBanana[indexPBanana];
            indexPBanana++;
            indexPBanana %= 2;
        }

        else if (tipo == 1)
        {
            plataformaNueva = pDescanso[indexPDescanso];
            indexPDescanso++;
            indexPDescanso %= 2;
        }

        else if (tipo == 2)
        {
            plataformaNueva = pGigante[indexPGigante];
            indexPGigante++;
            indexPGigante %= 2;
        }

        plataformaNueva.active = true;
        ((plataforma)plataformaNueva.GetComponent(typeof(plataforma))).reActivar();
        plataformaNueva.transform.position = new Vector3(posX, plataformaNueva.transform.position.y, plataformaNueva.transform.position.z);
        plataformaNueva.transform.position = new Vector3(plataformaNueva.transform.position.x, posY, plataformaNueva.transform.position.z);

        // Rebuilds the base name so suffixes from the previous use are dropped;
        // plataformaDescansoHOLANDACaracol__57 becomes plataformaDescansoHOLANDA before the new
        // suffix is added. Giant names have no size digit, so they take the last branch, which
        // only cuts the counter.
        string str;
        if (tipo==0)
            str = "plataformaBanana" + paisStr;

        else if(tipo == 1)
            str = "plataformaDescanso" + paisStr;

        else
        if (esComun(plataformaNueva.name))
        {
            str = plataformaNueva.name.Split(new string[] { "__" }, StringSplitOptions.None)[0];
            str = volverNombreAPlatComun(str);
        }

        else
            str = plataformaNueva.name.Split(new string[] { "__" }, StringSplitOptions.None)[0];

        UnityEngine.Debug.Log("namePlat" + str);
        plataformaNueva.name = str;      
        plataformaNueva.name = plataformaNueva.name + name;
    }

    /// <summary>
    /// True only for a counted name whose part before "__" has a size digit:
    /// plataforma2HOLANDASimple__12 is common, while plataformaGiganteHOLANDA__9 and any name
    /// without "__" are not.
    /// </summary>
    public virtual bool esComun(string str)
    {
        if (str.Contains("__"))
        {
            string str2 = str.Split(new string[] { "__" }, StringSplitOptions.None)[0];
            if (str2.Contains("1") || str2.Contains("2") || str2.Contains("3"))
                return true;

            else return false;
        }

        else
            return false;

    }

    /// <summary>
    /// Rebuilds a common platform's pool name from the first size digit found, tested in the order
    /// 1, 2, 3, with the current country; plataforma3HOLANDASimpledobleSalto becomes
    /// plataforma3HOLANDASimple. Callers cut the "__" counter first, because its digits would also
    /// match. If no digit is found, the result uses 0.
    /// </summary>
    public virtual string volverNombreAPlatComun(string str)
    {
        int a = 0;
        if (str.Contains("1"))
            a = 1;

        else
        if (str.Contains("2"))
            a = 2;

        else
        if (str.Contains("3"))
            a = 3;

        return "plataforma" + a + paisStr + "Simple";
    }

    /// <summary>
    /// Activates the next of the first two pCannabis leaves and moves it to (posX, posY); if that
    /// leaf is still in use, it is simply moved.
    /// </summary>
    public virtual void obtenerCannabis(float posX, float posY)
    {
        GameObject obj = pCannabis[indexPCannabis];
        indexPCannabis++;
        indexPCannabis %= 2;

        obj.active = true;
        obj.transform.position = new Vector3(posX, obj.transform.position.y, obj.transform.position.z);
        obj.transform.position = new Vector3(obj.transform.position.x, posY, obj.transform.position.z);
    }

    /// <summary>
    /// Hands out the next miniGrillo, activated; the index wraps at 5, so the rotation covers slots
    /// 0 to 4 of the pool.
    /// </summary>
    public virtual GameObject obtenerMiniGrillo()
    {
        GameObject objMiniGrillo = pMiniGrillo[indexPMiniGrillo];
        indexPMiniGrillo++;
        objMiniGrillo.active = true;
        indexPMiniGrillo %= 5;
        return objMiniGrillo;

    }

    /// <summary>
    /// Takes the next platform from the six-slot pool for size 1 (large), 2 (medium) or 3 (small),
    /// reactivates it, and cuts its name at "Simple", dropping every suffix from its last use. For
    /// example, plataforma1HOLANDASimpledobleSalto__33 becomes plataforma1HOLANDA. Update then
    /// appends Simple again.
    /// </summary>
    public virtual void crearPlataformaComunNueva(int tipo)
    {
        if (tipo == 1)
        {
            plataformaNueva = pGrande[indexPGrande];
            indexPGrande++;
            indexPGrande %= 6;
        }

        else if (tipo == 2)
        {
            plataformaNueva = pMediana[indexPMediana];
            indexPMediana++;
            indexPMediana %= 6;
        }

        else if (tipo == 3)
        {
            plataformaNueva = pChica[indexPChica];
            indexPChica++;
            indexPChica %= 6;
        }
        plataformaNueva.active = true;
        ((plataforma)plataformaNueva.GetComponent(typeof(plataforma))).reActivar();
        string str = plataformaNueva.name.Split(new string[] { "Simple" }, StringSplitOptions.None)[0];
        plataformaNueva.name = str;

    }

    /// <summary>
    /// Per-country x offset for the wreck sprites; countries not listed get 0.
    /// </summary>
    public virtual int posXBichoReventado()
    {
        if (paisStr == "HOLANDA")
            return -40;

        else if (paisStr == "WASHINGTON")
            return -90;

        else if (paisStr == "COLORADO")
            return -43;

        else if (paisStr == "CALIFORNIA")
            return -5;

        else if (paisStr == "JAMAICA")
            return -60;

        else if (paisStr == "URUGUAY")
            return -44;

        else
            return 0;
    }

    /// <summary>
    /// True while any active object tagged bichoColorado exists; this keeps the termo effect
    /// running.
    /// </summary>
    public virtual bool aunExisteBichoColorado()
    {
        GameObject[] gameObjs = GameObject.FindGameObjectsWithTag("bichoColorado");
        if (gameObjs.Length > 0)
            return true;

        else
            return false;
    }

    /// <summary>
    /// Cancels only a pending obstacle zone; the police, vespa, bottle and mariquita requests are
    /// left as they are.
    /// </summary>
    public virtual void eliminarCreacionDeZonas()
    {
        this.crearZonaObstaculo = false;
    }

    /// <summary>
    /// Rolls whether this step requests a zone and, if so, which kind. A roll of 0 out of
    /// RANDOM_ZONA selects a zone. Below 200 metres the roll is forced to 0, and after 7 non-zero
    /// rolls in a row the eighth one is turned into 0. A pending crearZonaComun uses up the step
    /// instead. The kind index r comes from 3 options, 4 in HOLANDA and COLORADO, or 2 while criki
    /// is in BAJON: r 0 and 1 are the country's static zones, r 2 a moving zone, r 3 the cheese or
    /// mata moving zone.
    /// </summary>
    public virtual void crearZonaOPlataformaComun()
    {
        int randomZona = UnityEngine.Random.Range(0, RANDOM_ZONA);
        
        //no queremos que inicie en zona quemando.
        if (sceneSchedulerJS.metrosInt < 200)
            randomZona = 0;

        if (randomZona != 0)
        {
            zonasComunes++;
            if (zonasComunes == 8)
            {
                zonasComunes = 0;
                randomZona = 0;
            }
        }

        else
            zonasComunes = 0;

        if (crearZonaComun)
        {
            crearZonaComun = false;
        }
        
        else if (randomZona == 0)
        {           
            int r;
            int num = 3;

            if (paisStr == "HOLANDA" || paisStr=="COLORADO")
                num = 4;

            if (crikiJS.estado == variableGlobal.BAJON)
                num = 2;

            r = UnityEngine.Random.Range(0, num);//random que decide que Zona será

            // Rerolls until the result differs from the last one; with only two options the choice
            // alternates between them.
            while (r == randomAnterior)
            {
                r = UnityEngine.Random.Range(0, num);
            }

            randomAnterior = r;
            
            // URUGUAY never gets an obstacle zone, although tipoZona is still updated.
            if (paisStr != "URUGUAY")
                crearZonaObstaculo = true;

            esZonaFija = false;

            if (r == 0)
            {
                zonaEstatica1();
                esZonaFija = true;
            }

            else if (r == 1)
            {
                zonaEstatica2();
                esZonaFija = true;
            }

            else
            {
                if (r == 2) //queso movible o caracoles movibles
                {
                    zonaMovible();
                }

                else 
                    if (paisStr == "HOLANDA")
                        tipoZona = tipoZonaEnum.QUESO_MOVIBLE ;

                        
                    else
                        tipoZona = tipoZonaEnum.MATA_MOVIBLE;
            }            
        }//end crear zona
    }

    /// <summary>
    /// First static zone per country: HOLANDA uses small fire below 300 metres and medium fire
    /// after that; each other listed country has a fixed kind. A country not listed leaves tipoZona
    /// as it was.
    /// </summary>
    public virtual void zonaEstatica1()
    {
        if (paisStr == "HOLANDA")
        {                      
            if (sceneSchedulerJS.metrosInt < 300)
                tipoZona = tipoZonaEnum.FUEGO_CHICO;

            else
                tipoZona = tipoZonaEnum.FUEGO_MEDIANO;
        }

        else
            if (paisStr == "WASHINGTON")
                tipoZona = tipoZonaEnum.ROLO;

            else
                if (paisStr == "COLORADO")
                    tipoZona = tipoZonaEnum.CACTUS;

                else
                    if (paisStr == "CALIFORNIA")
                        tipoZona = tipoZonaEnum.FUEGO_GIGANTE;

                    else
                        if (paisStr == "JAMAICA")
                            tipoZona = tipoZonaEnum.PIEDRA_JAMAICA;
    }

    /// <summary>
    /// Second static zone per country: HOLANDA rocks grow with distance (small below 300 metres,
    /// medium below 1500, then large). A country not listed leaves tipoZona unchanged.
    /// </summary>
    public virtual void zonaEstatica2()
    {
        if (paisStr == "HOLANDA")
        {
            if (sceneSchedulerJS.metrosInt < 300)
                tipoZona = tipoZonaEnum.PIEDRA_CHICA;

            else if (sceneSchedulerJS.metrosInt < 1500)
                tipoZona = tipoZonaEnum.PIEDRA_MEDIANA;

            else
                tipoZona = tipoZonaEnum.PIEDRA_GRANDE;
        }

        else
            if (paisStr == "WASHINGTON")
                tipoZona = tipoZonaEnum.FUEGO_MEDIANO;

            else
                if (paisStr == "COLORADO")
                    tipoZona = tipoZonaEnum.PIEDRA_COLORADO;

                else
                    if (paisStr == "CALIFORNIA")                   
                        tipoZona = tipoZonaEnum.COCO;
                       
                    
                    else
                        if (paisStr == "JAMAICA")
                            tipoZona = tipoZonaEnum.TRONCO;
    }

    /// <summary>
    /// Moving zone per country; HOLANDA alternates between the big cheese and the snails because
    /// randomAnterior2 forbids repeating the last pick.
    /// </summary>
    public virtual void zonaMovible()
    {
        if (paisStr == "HOLANDA")
        {
            int num = UnityEngine.Random.Range(0, 2);

            while (randomAnterior2 == num)
                num = UnityEngine.Random.Range(0, 2);
            randomAnterior2 = num;

            if (num == 0)
                tipoZona = tipoZonaEnum.QUESO_GRANDE_MOVIBLE;

            else
                tipoZona = tipoZonaEnum.CARACOL;
        }

        else
            if (paisStr == "WASHINGTON")
                tipoZona = tipoZonaEnum.PIEDRA_MOVIBLE;

            else
                if (paisStr == "COLORADO")
                    tipoZona = tipoZonaEnum.MATA_GIGANTE_MOVIBLE;

                else
                    if (paisStr == "CALIFORNIA")
                        tipoZona = tipoZonaEnum.COCO_MOVIBLE;

                    else
                        if (paisStr == "JAMAICA")
                            tipoZona = tipoZonaEnum.CARACOL_RAPIDO;
    }


    //Se encarga de setear que solo una de las creaciones posibles (Hongo, Juca, Brownie o Hachis) se mande a crear
    public virtual void escojerCrearUnoSolo()
    {
        // Makes up to 10 random draws over the four pickups. A draw wins when that pickup is
        // requested and was not the last one chosen, and the winner clears and reschedules the
        // other three through deshabilitarPremio. If no draw wins, every request stays as it was.
        // Example: with hongo and juca requested and premioAnterior set to HONGO, only a draw of 1
        // can win, each draw with a 1 in 4 chance.
        if (crearHongo || crearJuca || crearBrownie ||crearHachis)
        {
            bool deboBuscarPremio = true;
            int cont = 0;
            while (deboBuscarPremio && cont < 10)
            {             
                // Random.Range(0, 4) with ints yields 0 to 3, which Floor leaves unchanged.
                int r = (int)Mathf.Floor(UnityEngine.Random.Range(0, 4));
                cont++;
                if (r == 0)
                {
                    if (crearHongo && premioAnterior!=variableGlobal.PREMIO_HONGO)                    
                    {
                        UnityEngine.Debug.Log("Escojer uno solo HONGO");
                        deshabilitarPremio(variableGlobal.PREMIO_JUCA);
                        deshabilitarPremio(variableGlobal.PREMIO_BROWNIE);
                        deshabilitarPremio(variableGlobal.PREMIO_HACHIS);
                        deboBuscarPremio = false;
                        premioAnterior = variableGlobal.PREMIO_HONGO;
                    }
                    else
                        deboBuscarPremio = true;
                }

                else
                    if (r == 1)
                    {
                        if (crearJuca && premioAnterior != variableGlobal.PREMIO_JUCA)
                        {                         
                            deshabilitarPremio(variableGlobal.PREMIO_HONGO);
                            deshabilitarPremio(variableGlobal.PREMIO_BROWNIE);
                            deshabilitarPremio(variableGlobal.PREMIO_HACHIS);                            
                            UnityEngine.Debug.Log("Escojer uno solo JUCA");
                            deboBuscarPremio = false;
                            premioAnterior = variableGlobal.PREMIO_JUCA;
                        }
                        else
                            deboBuscarPremio = true;
                    }

                    else
                        if (r == 2)
                        {
                            if (crearBrownie && premioAnterior != variableGlobal.PREMIO_BROWNIE)
                            {                               
                                UnityEngine.Debug.Log("Escojer uno solo BROWNIE");
                                deshabilitarPremio(variableGlobal.PREMIO_HONGO);
                                deshabilitarPremio(variableGlobal.PREMIO_HACHIS);
                                deshabilitarPremio(variableGlobal.PREMIO_JUCA);                               
                                deboBuscarPremio = false;
                                premioAnterior = variableGlobal.PREMIO_BROWNIE;
                            }
                            else
                                deboBuscarPremio = true;
                        }

                        else
                            if (r == 3)
                              {
                                if(crearHachis && premioAnterior != variableGlobal.PREMIO_HACHIS)
                                  {
                                    deshabilitarPremio(variableGlobal.PREMIO_HONGO);
                                    deshabilitarPremio(variableGlobal.PREMIO_JUCA);
                                    deshabilitarPremio(variableGlobal.PREMIO_BROWNIE);
                                    UnityEngine.Debug.Log("Escojer uno solo HACHIS");                            
                                    deboBuscarPremio = false;
                                    premioAnterior = variableGlobal.PREMIO_HACHIS;
                                  }
                                  else
                                    deboBuscarPremio = true;                                
                              }  
            }
        }
    }

    /// <summary>
    /// Clears the given pickup's request only if it is set, and restarts that pickup's timer so it
    /// comes up again later.
    /// </summary>
    public virtual void deshabilitarPremio(int tipoPremio)
    {
        if (tipoPremio == variableGlobal.PREMIO_HACHIS && crearHachis)
        {
            crearHachis = false;
            randomHachis();
        }

        if (tipoPremio == variableGlobal.PREMIO_HONGO && crearHongo)
        {
            crearHongo = false;
            randomHongo();
        }

        if (tipoPremio == variableGlobal.PREMIO_JUCA && crearJuca)
        {            
            crearJuca = false;
            randomJuca();
        }

        if (tipoPremio == variableGlobal.PREMIO_BROWNIE && crearBrownie)
        {
            crearBrownie = false;
            randomBrownie();
        }      
    }

    /// <summary>
    /// Two-call countdown. While a cannabis leaf is wanted, the first call records the start time,
    /// and a later call more than 12 seconds after it raises crearCannabis and stops the countdown.
    /// Whatever consumes the request sets deboCrearCannabis again, and since unaVezCannabis is
    /// already true, the next call records a fresh start.
    /// </summary>
    public virtual void resolverCreacionCannavis()
    {
        if (this.deboCrearCannabis)
        {
            if (this.unaVezCannabis)
            {
                this.timerCannabis = Time.time;
                this.unaVezCannabis = false;
            }

            else
                if(((Time.time - this.timerCannabis) > 12))
                {
                    this.deboCrearCannabis = false;
                    this.unaVezCannabis = true;
                    this.crearCannabis = true;
                }
        }
    }

    /// <summary>
    /// Adds objects to the new common platform, then advances every pickup timer. The mariquita
    /// roll runs only when no pickup was placed on this platform, and the double-jump roll only
    /// when no mariquita was placed.
    /// </summary>
    public virtual void generacionDeObjetosYPremios()
    {
        if (creacionDeMariquitasHabilitada && !creoPremio)
            randomMariquita();

        if (!mariquitaCreada && creacionDobleSaltoHabilitada)
            randomSaltoDoble();

        resolverCreacionCannavis();
        resolverCreacionBanana();
        resolverCreacionExtraLife();
        resolverCreacionHongo();
        resolverCreacionBrownie();
        resolverCreacionJuca();
        resolverCreacionHachis();
        
    }

    /// <summary>
    /// Height of plataformaActual: 0 for giant, banana and rest platforms, which are tested first
    /// because their counters also contain digits; every common size uses the renderer bounds. A
    /// name that matches nothing leaves sizeY unchanged.
    /// </summary>
    public virtual void hallarSizeYPlataforma()
    {
        if (plataformaActual.name.Contains("plataformaGigante"))
            sizeY = 0;

        else if (plataformaActual.name.Contains("plataformaBanana"))
            this.sizeY = 0;

        else if (plataformaActual.name.Contains("plataformaDescanso"))
            this.sizeY = 0;

        else if (plataformaActual.name.Contains("1"))
            this.sizeY = (int)plataformaActual.renderer.bounds.size.y;

        else if (plataformaActual.name.Contains("2"))
            this.sizeY = (int)plataformaActual.renderer.bounds.size.y;

        else if (plataformaActual.name.Contains("3"))
            this.sizeY = (int)plataformaActual.renderer.bounds.size.y;
     
    }

    /// <summary>
    /// Width for a platform name, taken from the size constants. Special kinds are matched by name.
    /// Otherwise the name is cut at "__" first, because the counter's digits would also match:
    /// plataforma2HOLANDASimple__31 would otherwise hit the test for 1. Unknown names give 0.
    /// </summary>
    public virtual float hallarSizeXPlataforma(string str)
    {
        float sizeXIn = 0;

        if (str.Contains("plataformaGigante"))
            sizeXIn = variableGlobal.SIZEGIGANTE;

        else if (str.Contains("plataformaBanana"))
            sizeXIn = variableGlobal.SIZEBANANA;

        else if (str.Contains("plataformaDescanso"))
            sizeXIn = variableGlobal.SIZEDESCANSO;

        else
        {
            string str3 = str.Split(new string[] { "__" }, StringSplitOptions.None)[0];
            if (str3.Contains("1"))
                sizeXIn = variableGlobal.SIZEPLAT1;

            else if (str3.Contains("2"))
                sizeXIn = variableGlobal.SIZEPLAT2;

            else if (str3.Contains("3"))
                sizeXIn = variableGlobal.SIZEPLAT3;
        }

        return sizeXIn;
    }

    /// <summary>
    /// Same lookup for plataformaActual, stored in sizeX as an int; a name that matches nothing
    /// leaves sizeX unchanged.
    /// </summary>
    public virtual void hallarSizeXPlataforma()
    {
        if (plataformaActual.name.Contains("plataformaGigante"))
            this.sizeX = (int)variableGlobal.SIZEGIGANTE;

        else
          if (plataformaActual.name.Contains("plataformaBanana"))
            this.sizeX = (int)variableGlobal.SIZEBANANA;

        else
            if (plataformaActual.name.Contains("plataformaDescanso"))
                this.sizeX = (int)variableGlobal.SIZEDESCANSO;


        else
        {
            string str3 = plataformaActual.name.Split(new string[] { "__" }, StringSplitOptions.None)[0];
            if (str3.Contains("1"))
                this.sizeX = (int)variableGlobal.SIZEPLAT1;

            else if (str3.Contains("2"))
                this.sizeX = (int)variableGlobal.SIZEPLAT2;

            else if (str3.Contains("3"))
                this.sizeX = (int)variableGlobal.SIZEPLAT3;
        }
    }


    /// <summary>
    /// When the extra life delay expires, an extra life is requested only if criki holds none;
    /// otherwise a new delay starts.
    /// </summary>
    public virtual void resolverCreacionExtraLife()
    {
        if (((Time.time - this.timerExtraLife) > this.randomTiempoExtraLife) && this.hayTimerExtraLife)
        {
            this.hayTimerExtraLife = false;

            if (crikiJS.extraLife == 0) 
                this.crearExtraLife = true;
            
            else
                randomExtraLife(); 
        }
    }

    /// <summary>
    /// Raises the hongo request once its delay has expired; clearing hayTimerHongo stops it firing
    /// again until randomHongo restarts the delay.
    /// </summary>
    public virtual void resolverCreacionHongo()
    {
        if (((Time.time - this.timerHongo) > this.randomTiempoHongo) && this.hayTimerHongo)
        {
            this.hayTimerHongo = false;
            this.crearHongo = true;
        }
    }

    /// <summary>
    /// Same pattern for the brownie.
    /// </summary>
    public virtual void resolverCreacionBrownie()
    {
        if (((Time.time - this.timerBrownie) > this.randomTiempoBrownie) && this.hayTimerBrownie)
        {
            this.hayTimerBrownie = false;
            this.crearBrownie = true;
        }
    }


    /// <summary>
    /// Same pattern for the juca.
    /// </summary>
    public virtual void resolverCreacionJuca()
    {
        if (((Time.time - this.timerJuca) > this.randomTiempoJuca) && this.hayTimerJuca)
        {
            this.hayTimerJuca = false;
            this.crearJuca = true;
        }
    }

    /// <summary>
    /// Same pattern for the hachis.
    /// </summary>
    public virtual void resolverCreacionHachis()
    {
        if (((Time.time - this.timerHachis) > this.randomTiempoHachis) && this.hayTimerHachis)
        {
            this.hayTimerHachis = false;
            this.crearHachis = true;
            UnityEngine.Debug.Log("################# DANDO ORDEN DE CREAR HACHIS");
        }
    }

    /// <summary>
    /// Same pattern for the banana.
    /// </summary>
    public virtual void resolverCreacionBanana()
    {
        if (((Time.time - this.timerBanana) > this.randomTiempoBanana) && this.hayTimerBanana)
        {
            this.hayTimerBanana = false;
            this.crearBanana = true;
        }
    }

    /// <summary>
    /// Banana delay; Random.Range with int arguments gives 100 to 199 seconds.
    /// </summary>
    public virtual void randomBanana()
    {
        this.randomTiempoBanana = UnityEngine.Random.Range(100,200);
        this.timerBanana = Time.time;
        this.hayTimerBanana = true;

    }

    /// <summary>
    /// Extra life delay of 100 to 119 seconds.
    /// </summary>
    public virtual void randomExtraLife()
    {
        this.randomTiempoExtraLife = UnityEngine.Random.Range(100, 120);
        this.timerExtraLife = Time.time;
        this.hayTimerExtraLife = true;
    }

    /// <summary>
    /// Hongo delay of 20 to 29 seconds; from 12500 metres on, no new delay starts.
    /// </summary>
    public virtual void randomHongo()
    {
        if (sceneSchedulerJS.metrosInt < 12500)
        {
            this.randomTiempoHongo = UnityEngine.Random.Range(20, 30);
            this.timerHongo = Time.time;
            this.hayTimerHongo = true;
        }
    }

    /// <summary>
    /// Hachis delay, only once hachis is unlocked: 20 to 29 seconds, or exactly 20 from 12500
    /// metres on, since Range(20, 20) returns 20.
    /// </summary>
    public virtual void randomHachis()
    {
        if (creacionDeHachisHabilitada)
        {
            if (sceneSchedulerJS.metrosInt < 12500)
                this.randomTiempoHachis = UnityEngine.Random.Range(20, 30);

            else
                this.randomTiempoHachis = UnityEngine.Random.Range(20, 20);

            this.timerHachis = Time.time;
            this.hayTimerHachis = true;
        }

    }
    /// <summary>
    /// Juca delay of 20 to 29 seconds; no new delay from 12500 metres on.
    /// </summary>
    public virtual void randomJuca()
    {
        if (sceneSchedulerJS.metrosInt < 12500)
        {
            this.randomTiempoJuca = UnityEngine.Random.Range(20, 30);
            this.timerJuca = Time.time;
            this.hayTimerJuca = true;
        }
    }

    /// <summary>
    /// Brownie delay of 70 to 89 seconds; no new delay from 12500 metres on.
    /// </summary>
    public virtual void randomBrownie()
    {
        if(sceneSchedulerJS.metrosInt < 12500)
        {
            this.randomTiempoBrownie = UnityEngine.Random.Range(70, 90);
            this.timerBrownie = Time.time;
            this.hayTimerBrownie = true;
        }
    }

    /// <summary>
    /// One in four chance of a double jump on the new platform: a miniGrillo is placed at its
    /// centre, 40 above its top, parented to it, and dobleSalto is added to the name. Until the
    /// saltoDobleHelp preference exists, a miniGrillo without a BoxCollider gets a 100 by 100
    /// trigger collider.
    /// </summary>
    public virtual void randomSaltoDoble()
    {
        this.randomNum = UnityEngine.Random.Range(0, 4);
        if (this.randomNum == 0)
        {
            this.saltoDoble = true;
            GameObject objDobleSalto = obtenerMiniGrillo();
            objDobleSalto.transform.position = new Vector3(plataformaNueva.transform.position.x, objDobleSalto.transform.position.y, objDobleSalto.transform.position.z);
            objDobleSalto.transform.position = new Vector3(objDobleSalto.transform.position.x, plataformaNueva.transform.position.y + this.plataformaNueva.renderer.bounds.size.y/2 + 40, objDobleSalto.transform.position.z);
            objDobleSalto.transform.parent = plataformaNueva.transform;
            plataformaNueva.name = plataformaNueva.name + "dobleSalto";

            if (!UnityEngine.PlayerPrefs.HasKey("saltoDobleHelp"))
            {
                BoxCollider boxMiniGrillo = (BoxCollider)objDobleSalto.GetComponent(typeof(BoxCollider));
                if (boxMiniGrillo == null)
                {
                    boxMiniGrillo = (BoxCollider)objDobleSalto.AddComponent(typeof(BoxCollider));
                    boxMiniGrillo.isTrigger = true;
                    boxMiniGrillo.size = new Vector3(100, boxMiniGrillo.size.y, boxMiniGrillo.size.z);
                    boxMiniGrillo.size = new Vector3(boxMiniGrillo.size.x, 100, boxMiniGrillo.size.z);
                }
            } 
        }
    }

    /// <summary>
    /// Works only on large platforms. With a bound of 10 there is a 1 in 10 chance of a mariquita
    /// on the top surface, 4.5 in from the right edge and parented to the platform; mariquitaCreada
    /// then shapes the next step.
    /// </summary>
    public virtual void randomMariquita()
    {
        
        if (randomNumPlataforma == 1)
        {
            randomNum = UnityEngine.Random.Range(0, RANDOM_MARIQUITA_CREACION);
            
            if (randomNum == 0)
            {
                GameObject objMariquita = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("mariquita"));
                objMariquita.transform.position = new Vector3(plataformaNueva.transform.position.x + hallarSizeXPlataforma(plataformaNueva.name) / 2 - 4.5f, objMariquita.transform.position.y, objMariquita.transform.position.z);
                objMariquita.transform.position = new Vector3(objMariquita.transform.position.x, plataformaNueva.transform.position.y + this.plataformaNueva.renderer.bounds.size.y / 2, objMariquita.transform.position.z);
                objMariquita.transform.parent = plataformaNueva.transform;
                mariquitaCreada = true;
            }
        }
    }

    /// <summary>
    /// Removes the Bajon suffix from each active platform that has it and cancels a pending
    /// hamburguesa whenever such a platform is found.
    /// </summary>
    public virtual void eliminarPlatBajon()
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("plataforma");
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.active)
            {
                if (gameObj.name.Contains("Bajon"))
                {
                    gameObj.name = gameObj.name.Replace("Bajon", "");
                    this.crearPlatHamburguesa = false;
                }

            }
        }

    }

    /// <summary>
    /// Starts a pickup effect. It sets the effect's duration by kind and, for every listed kind
    /// except BAJON, strips the Bajon suffix from platforms. A kind not listed keeps the previous
    /// duration. Update ends the effect at the first creation step after the duration.
    /// </summary>
    public virtual void huboCreacionPremioMethod(int premio)//setea este parámetro para el criki y la creación de plataformas
    {
        if (premio == variableGlobal.PREMIO_HONGO || premio == variableGlobal.PREMIO_BROWNIE)
            eliminarPlatBajon();
        
        if (premio == variableGlobal.PREMIO_HONGO)
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_HONGO;

        else
        if (premio == variableGlobal.PREMIO_BROWNIE)
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_NO_IMPORTA;

        else
        if (premio == variableGlobal.BAJON)
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_NO_IMPORTA;

        else if (premio == variableGlobal.FASO)
        {
            eliminarPlatBajon();
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_NO_IMPORTA;
        }

        else if (premio == variableGlobal.PREMIO_JUCA)
        {
            eliminarPlatBajon();
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_JUCA;
        }

        else if (premio == variableGlobal.PREMIO_TERMO)
        {
            eliminarPlatBajon();
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_TERMO;
        }

        else if (premio == variableGlobal.PREMIO_BICHO_COLORADO)
        {
            eliminarPlatBajon();
            TIMER_PREMIO_CTTE = variableGlobal.DURACION_NO_IMPORTA;
        }

        huboCreacionPremio = true;
        timerPremio = Time.time;
        premioActual = premio;        
    }

    /// <summary>
    /// Hides every active object tagged premio.
    /// </summary>
    public virtual void eliminarPremios()
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("premio");
        foreach (GameObject gameObj in gameList)
        {
            gameObj.active = false;
        }
    }

    /// <summary>
    /// Hides active pickups right of posX.
    /// </summary>
    public virtual void eliminarPremio(float posX)
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("premio");
        foreach (GameObject gameObj in gameList)
        {
            if(gameObj.transform.position.x > posX)
                if(!gameObj.name.Contains("hojaCannabis") || sceneSchedulerJS.hojaCannabis > 7)//hay que destruir el cannabis porque es el único que queda visible al cambiar de pais                
                    gameObj.active = false;
        }
    }

    /// <summary>
    /// Destroys objects tagged objetos that lie strictly within radio of posX, except mariquitas:
    /// posX 1000 with radio 200 removes those with 800 &lt; x &lt; 1200.
    /// </summary>
    public virtual void eliminarObjetosRadio(float posX, float radio)
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("objetos");
        foreach (GameObject gameObj in gameList)
        {
            if (!gameObj.name.Contains("mariquita"))
            {
                if (!(gameObj.transform.position.x <= (posX - radio)))//si el objeto no es de tipo mariquita y esta dentro del radio, lo destruye
                {
                    if (!(gameObj.transform.position.x >= (posX + radio)))
                    {
                        UnityEngine.Object.Destroy(gameObj);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides all pickups and destroys every active object tagged objetos.
    /// </summary>
    public virtual void eliminarObjetos()
    {
        eliminarPremios();
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("objetos");
        foreach (GameObject gameObj in gameList)
        {
            UnityEngine.Object.Destroy(gameObj);
        }
    }

    /// <summary>
    /// Hides pickups and destroys objects that lie right of posX.
    /// </summary>
    public virtual void eliminarObjetos(float posX)
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("premio");
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.transform.position.x > posX)
                gameObj.active = false;
            
        }

        gameList = GameObject.FindGameObjectsWithTag("objetos");
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.transform.position.x > posX)
                UnityEngine.Object.Destroy(gameObj);
        }
    }

    /// <summary>
    /// Applies eliminarPlatAux to the platform that carried the last hachis.
    /// </summary>
    public virtual void eliminarYCambiarPlataformas10Hoja()
    {
        eliminarPlatAux(plataFormaHachis);
    }
    /// <summary>
    /// Applies eliminarPlatAux to the given platform.
    /// </summary>
    public virtual void eliminarYCambiarPlataformas(GameObject plataformaActualSec)
    {
        eliminarPlatAux(plataformaActualSec);
    }

    /// <summary>
    /// Deactivates every active platform tagged plataforma through its plataforma component. It
    /// first turns the name suffixes back into requests (Pais into a rest platform; Policia, Vespa
    /// and Botella into their zones) so the creation step builds them again.
    /// </summary>
    public virtual void eliminarYCambiarTodasPlataformas()
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("plataforma");
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.active)
            {
                if (gameObj.name.Contains("Pais"))
                {
                    crearPlataformaDescanso = true;
                }

                recrearPlataformasEspeciales(gameObj.name);

                ((plataforma)gameObj.GetComponent(typeof(plataforma))).desactivar();
            }
        }
    }

    /// <summary>
    /// Maps zone suffixes in a platform name back to their request flags.
    /// </summary>
    public virtual void recrearPlataformasEspeciales(string namePlat)
    {
        if (namePlat.Contains("Policia"))
            crearZonaPolicia = true;

        if (namePlat.Contains("Vespa"))
            crearZonaVespa = true;

        if (namePlat.Contains("Botella"))
            crearZonaBotella = true;
    }

    /// <summary>
    /// Finds the active, non-special platform numbered one above the given platform and passes both
    /// to resolverMariquitaOCambioPlat. The parameter hides the field of the same name. The given
    /// name must end in "__" and a number, and every counted platform's suffix must parse, since
    /// int.Parse throws otherwise.
    /// </summary>
    public virtual void establecerProximaPlataformaCaidaNube(GameObject plataformaActual)
    {
        string str2 = plataformaActual.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
        int contPlat = int.Parse(str2);
        GameObject[] platArr = GameObject.FindGameObjectsWithTag("plataforma");
        foreach (GameObject plat in platArr)
        {
            if (plat.active && plat.name.Contains("__"))
            {
                str2 = plat.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
                int contPlatActual = int.Parse(str2);
                if (contPlat == (contPlatActual - 1) && !esEspecial(plat.name))
                    resolverMariquitaOCambioPlat(plataformaActual, plat);             
            }
        }
    }

    /// <summary>
    /// If the current platform has a mariquita, the mariquita is destroyed unless the next platform
    /// lies at least the mariquita gap away, as Update computes it (right edge + DESP_MARIQUITA +
    /// half the next width - 30), with 10 units of tolerance. Without a mariquita, criki switches
    /// the next platform to style 1.
    /// </summary>
    public virtual void resolverMariquitaOCambioPlat(GameObject plataformaActual, GameObject plataformaSiguiente)//Fijarse si hay que destruir la mariquita
    {
        Transform mariquita = plataformaActual.transform.Find("mariquita(Clone)");
        float finPlatActual = plataformaActual.transform.position.x + hallarSizeXPlataforma(plataformaActual.name) / 2;
        float curPlatSigPos = plataformaSiguiente.transform.position.x;
        if (mariquita != null)
        {
            UnityEngine.Debug.Log("hay mariquita");
            if (!(curPlatSigPos+10 >= (finPlatActual + variableGlobal.DESP_MARIQUITA + hallarSizeXPlataforma(plataformaSiguiente.name) / 2 - 30)))//30 es para que el objProta quede en el ppio de la siguiente plataforma
            {
                UnityEngine.Debug.Log("detruyo mariquita");
                UnityEngine.Object.Destroy(mariquita.gameObject);
            }
        }

        else//cambia plataforma
            crikiJS.cambiarPlataformaAEstilo1(plataformaSiguiente);
    }

    /// <summary>
    /// Rest, giant and banana platforms count as special.
    /// </summary>
    public virtual bool esEspecial(string str)
    {
        if (str.Contains("Descanso") || str.Contains("Gigante") || str.Contains("Banana"))
            return true;

        else
            return false;
    }

    /// <summary>
    /// Walks from criki's platform through the counters n+1, n+2 and n+3 by name suffix, each hop
    /// starting from the last platform found, and applies eliminarPlatAux to the last one. If criki
    /// stands on a rest platform, objects right of plataformaActual's left edge are also cleared.
    /// Including "__" in the EndsWith test keeps __13 from matching 3. If the first hop finds
    /// nothing, nothing is removed.
    /// </summary>
    public virtual void eliminarYCambiarPlataformas3mas(GameObject plataformaActualCriki)
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("plataforma");
        float posX = plataformaActualCriki.transform.position.x;
        GameObject plataforma = null;
        UnityEngine.Debug.Log("plataformaActualCriki.name "+plataformaActualCriki.name);
        string str3 =plataformaActualCriki.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];        
        int contPlat = UnityBuiltins.parseInt(str3);
        contPlat++;
        str3 = contPlat.ToString();

        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.name.EndsWith("__" + str3))
                plataforma = gameObj;
        }

        if (plataforma != null)
        {
            str3 = plataforma.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
            contPlat = UnityBuiltins.parseInt(str3);
            contPlat++;
            str3 = contPlat.ToString();
        }

        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.name.EndsWith("__" + str3))
                plataforma = gameObj;
        }

        if (plataforma != null)
        {
            str3 = plataforma.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
            contPlat = UnityBuiltins.parseInt(str3);
            contPlat++;
            str3 = contPlat.ToString();
        }

        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.name.EndsWith("__" + str3))
                plataforma = gameObj;
        }

        if (plataforma != null)
        {
            str3 = plataforma.name.Split(new string[] { "__" }, StringSplitOptions.None)[1];
            contPlat = UnityBuiltins.parseInt(str3);
            posX = plataforma.transform.position.x;

    
            eliminarPlatAux(plataforma);

            if (plataformaActualCriki.name.Contains("Descanso"))
            {
                eliminarObjetos(plataformaActual.transform.position.x - this.sizeX / 2);
            }
        }
    }

    /// <summary>
    /// Steps back the pool index for the platform's kind so the next request reuses that slot;
    /// special kinds are found by name, common sizes by the digit before "__".
    /// </summary>
    public virtual void volverIndiceAtras(string str)
    {
        if (str.Contains("Descanso"))
            indexPDescanso = retrocederIndice(indexPDescanso, 1);

        else if (str.Contains("Banana"))
            indexPBanana = retrocederIndice(indexPBanana, 1);

        else if (str.Contains("Gigante"))
            indexPGigante = retrocederIndice(indexPGigante, 1);

        else
        {
            string str3 = str.Split(new string[] { "__" }, StringSplitOptions.None)[0];
            if (str3.Contains("1"))
                indexPGrande = retrocederIndice(indexPGrande, 0);

            else if (str3.Contains("2"))
                indexPMediana = retrocederIndice(indexPMediana, 0);

            else if (str3.Contains("3"))
                indexPChica = retrocederIndice(indexPChica, 0);
        }
    }

    /// <summary>
    /// Moves an index back by one, wrapping 0 to the last slot: 5 for common pools, 1 for special
    /// ones. For example, 0 becomes 5 and 3 becomes 2.
    /// </summary>
    public virtual int retrocederIndice(int indice, int tipo)//tipo 0 es plataforma chica, tipo 1 especial
    {
        int limite;
        int a = indice;
        if (tipo == 0)
            limite = 5;

        else
            limite = 1;

        int retValue;
        if (indice == 0)
            retValue = limite;

        else
        {
            a--;
            retValue = a;
        }

        return retValue;       
    }

    /// <summary>
    /// True when an active pickup with termo in its name exists.
    /// </summary>
    public virtual bool existiaPlataformaTermo()
    {
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("premio");
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.name.Contains("termo"))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Turns the hongo effect on or off, both for platforms created from now on and for the Simple
    /// platforms already right of the given one; switching off also sets terminoEffectoHongo. The
    /// parameter hides the field of the same name.
    /// </summary>
    public virtual void effectoHongo1Plataformas(GameObject plataformaActual, bool habilitar)
    {      
        GameObject[] gameList = GameObject.FindGameObjectsWithTag("plataforma");

        if (habilitar)
            effectoHongo1 = true;

        else
            effectoHongo1 = false;

        float posX = plataformaActual.transform.position.x;
        foreach (GameObject gameObj in gameList)
        {
            if (gameObj.transform.position.x > posX && gameObj.name.Contains("Simple"))
            {
                if (habilitar)
                {
                    if (gameObj.active)
                        ((plataforma)gameObj.GetComponent(typeof(plataforma))).effectoHongo = true;
                }                    

                else
                {
                    ((plataforma)gameObj.GetComponent(typeof(plataforma))).effectoHongo = false;
                    ((plataforma)gameObj.GetComponent(typeof(plataforma))).terminoEffectoHongo = true;
                }
            }                
        }
    }

    /// <summary>
    /// Coroutine, to be run with StartCoroutine: the loop waits 1.6 seconds once. It then spawns a
    /// policia at the given x, DESP_PLAT_ESPECIAL above the platform, and sets the common-zone flag
    /// and the police wreck flag.
    /// </summary>
    public virtual IEnumerator crearZonaPoliciaMethod(float posPlataformaX, float posPlataformaY)
    {
        int cont = 0;
        while (cont < 1)
        {
            yield return new WaitForSeconds(1.6f);
            cont++;
        }
        cont = 0;
        GameObject policiaOBJ = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("policia"));
        crearZonaComun = true;
        ((policia)policiaOBJ.GetComponent(typeof(policia))).setearValores(posPlataformaX, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL, 1);
        dibujarPoliciaReventado = true;
    }

    /// <summary>
    /// Spawns a caballito 500 right of posPlataformaX, at DESP_PLAT_ESPECIAL + 38 above the
    /// platform, with no delay, and sets the common-zone flag and the caballo wreck flag.
    /// </summary>
    public virtual void crearZonaBotellaMethod(float posPlataformaX, float posPlataformaY)
    {    
        float finIni = posPlataformaX  + 500;
        GameObject caballitoOBJ = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("caballito"));
    
        ((caballito)caballitoOBJ.GetComponent(typeof(caballito))).setearValores(finIni, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL + 38, 1);
        crearZonaComun = true;
        dibujarCaballoReventado = true;
    }

    /// <summary>
    /// Coroutine: after a one second wait, spawns a vespa 100 left of the given criki x and sets
    /// crearZonaComun.
    /// </summary>
    public virtual IEnumerator crearZonaVespaMethod(float posCrikiX, float posPlataformaY)
    {
        int cont = 0;
        while (cont < 1)
        {
            yield return new WaitForSeconds(1);
            cont++;
        }
        float posIni = posCrikiX - 100;
        GameObject vespaOBJ = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("vespa"));
        ((vespa)vespaOBJ.GetComponent(typeof(vespa))).setearValores(posIni, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL + 7, 1);
        crearZonaComun = true;
    }

    /// <summary>
    /// Fills a moving zone with enemies, stepping forward from criki's x. Below 2300 metres the
    /// speed is 0, after that 1 to 3; a higher speed means a larger start offset, a larger end
    /// margin past the platform's right edge and a larger step. Each step adds a random distance
    /// and spawns while short of the end. With speed 0, criki at 0, the platform at 1000 and
    /// SIZEDESCANSO 1200, the end is 2100, and steps of 400, 500, 450, 500 and 400 spawn at 500,
    /// 1000, 1450 and 1950, then stop at 2350.
    /// </summary>
    public virtual void crearZonaCaracolesMethod(float posCriki,float posPlataformaX, float posPlataformaY, GameObject plataformaParent)
    {
        float posIni = posCriki;
        float posIniOriginal = posIni;
        float finIni = posPlataformaX + variableGlobal.SIZEDESCANSO / 2;
        float delantaIni = 0;
        float delantaFin = 0;
        int velocidad;

        if (sceneSchedulerJS.metrosInt > 2300)        
            velocidad = (int)Mathf.Floor(UnityEngine.Random.Range(1, 4));

        else
            velocidad = 0;

        if (velocidad == 0)
        {
            
            posIni += 100;
            finIni += 500;
            delantaIni = 300;
            delantaFin = 550;
        }

        else if (velocidad == 1)
        {
            posIni += 200;
            finIni += 700;
            delantaIni = 350;
            delantaFin = 600;
        }

        else if (velocidad == 2)
        {
            posIni += 300;
            finIni += 900;
            delantaIni = 400;
            delantaFin = 600;
        }

        else if (velocidad == 3)
        {
            posIni += 500;
            finIni += 1500;
            delantaIni = 400;
            delantaFin = 600;
        }
       
        float delanta;
        bool terminaDeCrear = false;
        GameObject caracolOBJ = null;
        while (!terminaDeCrear)
        {
            delanta = UnityEngine.Random.Range(delantaIni, delantaFin);
            posIni += delanta;
            if (!(posIni >= finIni))
            {
                // Prefab chosen from the platform's name suffix; later tests override earlier
                // ones, so Mata wins over Queso and Queso wins over Coco.
                string caracol= "caracol";
                if (plataformaParent.name.Contains("Coco"))
                    caracol = "cocoMovible";

                if (plataformaParent.name.Contains("Queso"))
                    caracol = "quesoMovible";

                if (plataformaParent.name.Contains("Mata"))
                    caracol = "mataMovible";

                caracolOBJ = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(caracol));
                ((global::caracol)caracolOBJ.GetComponent(typeof(global::caracol))).setearYPlataforma(posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL - 98);
                caracolOBJ.transform.position = new Vector3(posIni, caracolOBJ.transform.position.y, caracolOBJ.transform.position.z);
                caracolOBJ.transform.position = new Vector3(caracolOBJ.transform.position.x, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL - 58, caracolOBJ.transform.position.z);
                caracolOBJ.transform.parent = plataformaParent.transform;
                ((global::caracol)caracolOBJ.GetComponent(typeof(global::caracol))).setearVelocidad(velocidad);

            }

            else
                terminaDeCrear = true;
        }

        // A pending cannabis leaf is placed between criki's start x and 100 before the platform's
        // right edge, only while hojaCannabis is below 9.
        if (sceneSchedulerJS.hojaCannabis < 9 && this.crearCannabis)
        {
            crearCannabis = false;
            timerCannabis = Time.time;
            deboCrearCannabis = true;            
            crearCannabisZona(posIniOriginal, posPlataformaX + variableGlobal.SIZEDESCANSO / 2 - 100, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL - 30);
        }

        crearBrowniesAlPpio(plataformaParent);
    }

    /// <summary>
    /// Like crearZonaCaracolesMethod, but for giant rocks, with at most two spawned. The speed is 0
    /// below 4000 metres, otherwise 0 or 1, and steps are 900 to 1200. The prefab is rocaGigante,
    /// or rocaGiganteColorado when the name contains Colorado, or quesoGiganteHolanda when it
    /// contains Holanda. The Colorado rock is lowered by 18 and its rocaGiganteSprite child is
    /// given the platform height.
    /// </summary>
    public virtual void crearZonaRocaGiganteMethod(float posCriki, float posPlataformaX, float posPlataformaY, GameObject plataformaParent)
    {
        float posIni = posCriki;
        float posIniOriginal = posIni;
        float finIni = posPlataformaX + variableGlobal.SIZEDESCANSO / 2;
        float delantaIni;
        float delantaFin;
        int velocidad;

        if (sceneSchedulerJS.metrosInt > 4000)
            velocidad = (int)Mathf.Floor(UnityEngine.Random.Range(0, 2));

        else
            velocidad = 0;

        if (velocidad == 0)
        {
            posIni += 300;
            finIni += 900;
            delantaIni = 900;
            delantaFin = 1200;
        }

        else
        {
            posIni += 500;
            finIni += 1500;
            delantaIni = 900;
            delantaFin = 1200;
        }

        float delanta;
        bool terminaDeCrear = false;
        GameObject rocaObj = null;
        int cont = 0;
        while (!terminaDeCrear && cont < 2)
        {
            cont++;
            delanta = UnityEngine.Random.Range(delantaIni, delantaFin);
            posIni += delanta;
            if (!(posIni >= finIni))
            {
                string roca = "rocaGigante";
                if (plataformaParent.name.Contains("Colorado"))
                    roca += "Colorado";

                else if (plataformaParent.name.Contains("Holanda"))
                    roca = "quesoGiganteHolanda";

                rocaObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(roca));
                rocaObj.transform.position = new Vector3(posIni, rocaObj.transform.position.y, rocaObj.transform.position.z);
                rocaObj.transform.position = new Vector3(rocaObj.transform.position.x, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL + 3, rocaObj.transform.position.z);
                rocaObj.transform.parent = plataformaParent.transform;

                if (plataformaParent.name.Contains("Colorado"))
                    rocaObj.transform.position = new Vector3(rocaObj.transform.position.x, rocaObj.transform.position.y - 18, rocaObj.transform.position.z);

                if (plataformaParent.name.Contains("Colorado"))
                    ((caracol)rocaObj.transform.Find("rocaGiganteSprite").GetComponent(typeof(caracol))).setearYPlataforma(posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL - 72);
                
            }
            else
                terminaDeCrear = true;
        }

        if (sceneSchedulerJS.hojaCannabis < 9 &&  this.crearCannabis)
        {
            crearCannabis = false;
            timerCannabis = Time.time;
            deboCrearCannabis = true;
            crearCannabisZona(posIniOriginal, posPlataformaX + variableGlobal.SIZEDESCANSO / 2 - 100, posPlataformaY + variableGlobal.DESP_PLAT_ESPECIAL - 30);
        }

        crearBrowniesAlPpio(plataformaParent);
    }

    /// <summary>
    /// Fills a static zone on plataformaNueva from 100 inside its left edge to 200 inside its right
    /// edge, measured with the rest platform width. Each step moves 250 to 499 units; while short
    /// of the end, it spawns the obstacle prefab named by base plus count (for example roca3),
    /// offset vertically by obtenerPosicionDeltaObstaculo, randomly flipped unless it is one of the
    /// listed large variants, and parented to the platform. Example: a platform at 5000 with
    /// SIZEDESCANSO 1200 spans 4500 to 5400; steps of 300 and 400 place obstacles at 4800 and 5200,
    /// and a step of 250 reaching 5450 ends the loop.
    /// </summary>
    public virtual void crearZonaFija()
    {
        float platPosX = plataformaNueva.transform.position.x;
        float platPosY = plataformaNueva.transform.position.y;
        float posIni = platPosX - variableGlobal.SIZEDESCANSO / 2;
        float posFin = platPosX + variableGlobal.SIZEDESCANSO / 2;
        posIni += 100;
        posFin -= 200;
        float posIniOriginal = posIni;
        float delanta;
        bool terminaDeCrear = false;
        GameObject obstaculoOBJ = null;
        while (!terminaDeCrear)
        {
            delanta = UnityEngine.Random.Range(250, 500);
            posIni += delanta;
            if (!(posIni >= posFin))
            {
                int cantidad;

                // Count per spot: 1 for small fire and small rock, 1 or 2 for medium fire, 1 to 4
                // for large rock, otherwise 1 to 3; the BAJON and HAMBURGUESA states force 1.
                if (tipoZona == tipoZonaEnum.FUEGO_CHICO || tipoZona == tipoZonaEnum.PIEDRA_CHICA)
                    cantidad = 1;
                
                else
                    if (tipoZona == tipoZonaEnum.FUEGO_MEDIANO)
                        cantidad = (int)Mathf.Floor(UnityEngine.Random.Range(1, 3));
                    

                    else
                       if( tipoZona == tipoZonaEnum.PIEDRA_GRANDE)
                            cantidad = (int)Mathf.Floor(UnityEngine.Random.Range(1, 5));

                        else
                            cantidad = (int)Mathf.Floor(UnityEngine.Random.Range(1, 4));

                if (crikiJS.estado == variableGlobal.BAJON || crikiJS.estado == variableGlobal.HAMBURGUESA)
                    cantidad = 1;

                string obstaculo = obtenerObstaculo(); //piedra, roca, tronco, coco, cactus, fuego, coco, rolo
                obstaculoOBJ = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(obstaculo + cantidad));
                obstaculoOBJ.transform.position = new Vector3(posIni, obstaculoOBJ.transform.position.y, obstaculoOBJ.transform.position.z);
                float deltaY = platPosY + obtenerPosicionDeltaObstaculo(obstaculo + cantidad);
                obstaculoOBJ.transform.position = new Vector3(obstaculoOBJ.transform.position.x, deltaY, obstaculoOBJ.transform.position.z);
                int rndFlip = UnityEngine.Random.Range(0, 2);
                if (rndFlip == 0 && !obstaculoOBJ.name.Contains("cactus3")
                    && !obstaculoOBJ.name.Contains("roca4")
                    && !obstaculoOBJ.name.Contains("piedra_colorado3")
                    && !obstaculoOBJ.name.Contains("piedra_jamaica3")
                    && !obstaculoOBJ.name.Contains("coco3")
                    && !obstaculoOBJ.name.Contains("rolo3")
                    && obstaculoOBJ.GetComponent(typeof(tk2dSprite)) != null)
                    ((tk2dSprite)obstaculoOBJ.GetComponent(typeof(tk2dSprite))).FlipX = true;
                obstaculoOBJ.transform.parent = plataformaNueva.transform;

            }

            else
                terminaDeCrear = true;
        }

        

        if (sceneSchedulerJS.hojaCannabis < 9 && this.crearCannabis)
        {
            crearCannabis = false;
            timerCannabis = Time.time;
            deboCrearCannabis = true;          
            crearCannabisZona(posIniOriginal, posFin, platPosY + variableGlobal.DESP_PLAT_ESPECIAL - 30);
        }

        crearBrowniesAlPpio(plataformaNueva);
    }

    /// <summary>
    /// Prefab base name: llama for fires, roca for the HOLANDA rocks, otherwise the enum name in
    /// lower case, so PIEDRA_COLORADO gives piedra_colorado.
    /// </summary>
    public virtual string obtenerObstaculo()
    {
        string str;
        if (tipoZona == tipoZonaEnum.FUEGO_CHICO || tipoZona == tipoZonaEnum.FUEGO_MEDIANO || tipoZona == tipoZonaEnum.FUEGO_GIGANTE)
            str = "llama";

        else if (tipoZona == tipoZonaEnum.PIEDRA_CHICA || tipoZona == tipoZonaEnum.PIEDRA_MEDIANA || tipoZona == tipoZonaEnum.PIEDRA_GRANDE)
            str = "roca";

        else

        {
            str = (tipoZona + "").ToLower();
        }           
        
        return str;
    }

    /// <summary>
    /// Vertical offset above the platform centre for each obstacle prefab. Some fire offsets depend
    /// on the country, and any name not listed gets 0; cactus2, for example, returns 38.
    /// </summary>
    public virtual int obtenerPosicionDeltaObstaculo(string str)
    {
        if (str == "roca1")
            return 0;

        else if (str == "roca2")
            return 0;

        else if (str == "roca3")
            return 12;

        else if (str == "roca4")
            return 22;

        else if (str.Contains("llama1") && (paisStr == "HOLANDA"))
            return 18;

        else if (str.Contains("llama2") && (paisStr == "HOLANDA"))
            return 20;

        else if (str.Contains("llama1") && paisStr == "WASHINGTON")
            return 75;

         else if (str.Contains("llama1") && paisStr == "CALIFORNIA")
            return 76;

        else if (str.Contains("llama2")&& paisStr == "WASHINGTON")
            return 82;

         else if (str.Contains("llama2") && paisStr == "CALIFORNIA")
            return 74;

        else if (str.Contains("llama3"))
            return 80;

        else if(str =="piedra_colorado1")
            return 33;
        else if(str == "piedra_colorado2")
            return 30;
        else if(str == "piedra_colorado3")
            return 61;
        else if(str == "cactus1")
            return 31;
        else if(str == "cactus2")
            return 38;
        else if(str == "cactus3")
            return 62;
        else if(str == "rolo1")
            return 62;
        else if(str == "rolo2")
            return 73;
        else if(str == "rolo3")
            return 91;
        else if(str == "coco1")
            return 58;
        else if(str == "coco2")
            return 73;
        else if(str == "coco3")
            return 86;
        else if(str == "tronco1")
            return 50;
        else if(str == "tronco2")
            return 36;
        else if(str == "tronco3")
            return 36;
        else if(str == "piedra_jamaica1")
            return 57;
        else if(str == "piedra_jamaica2")
            return 52;
        else if(str == "piedra_jamaica3")
            return 61;

        else
            return 0;



    }

    /// <summary>
    /// Places a leaf at a random x between posIni and posFin and restarts the cannabis start time.
    /// </summary>
    public virtual void crearCannabisZona(float posIni, float posFin, float posY)
    {
        float posCannabis = UnityEngine.Random.Range(posIni, posFin);
        obtenerCannabis(posCannabis, posY);
        timerCannabis = Time.time;
    }

    /// <summary>
    /// Works only on creation step 2: brings the brownie out 30 above the platform at a random x
    /// offset from -1000 to 999 and gives it a new aura child.
    /// </summary>
    public virtual void crearBrowniesAlPpio(GameObject plataforma)
    {
        if (contPlataforma == 2)
        {
            float pos = UnityEngine.Random.Range(-1000, 1000);
            brownie.active = true;
            brownie.transform.position = new Vector3(plataforma.transform.position.x + pos, brownie.transform.position.y, brownie.transform.position.z);
            brownie.transform.position = new Vector3(brownie.transform.position.x, plataforma.transform.position.y + 30, brownie.transform.position.z);
            GameObject auraObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("poderPremioAura"));
            auraObj.transform.position = new Vector3(brownie.transform.position.x, auraObj.transform.position.y, auraObj.transform.position.z);
            auraObj.transform.position = new Vector3(auraObj.transform.position.x, brownie.transform.position.y, auraObj.transform.position.z);
            auraObj.transform.parent = brownie.transform;
        }
    }

    /// <summary>
    /// Restarts creation at the camera, which must be a scene object named tk2dCamera. A rest
    /// platform 150 below the camera centre becomes current, a pending obstacle zone is dropped and
    /// the checkpoint latch timer restarts. The giant marker makes the next common platform use the
    /// fixed gap and the 150 unit drop.
    /// </summary>
    public virtual void terminarCielo()
    {
	    GameObject CameraTK = GameObject.Find("tk2dCamera");
        crearPlataformaNueva(1, CameraTK.transform.position.x,CameraTK.transform.position.y-150, "");

        this.plataformaActual = plataformaNueva;
        eliminarCreacionDeZonas();
        timeHarcoded = Time.time;
        tipoPlat = "huboGigante";
        comenzar = true;
    }

    public virtual void Main()
    {
    }
}
