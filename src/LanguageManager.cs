/*
 * Holds the game's on-screen text as string arrays, one array per message, each ordered English,
 * Spanish, Catalan. Callers pass one of these arrays to GetString, which reads
 * Application.systemLanguage and returns the matching entry. The fields are static initializers,
 * so they are ready on first use of the class and need no setup call. Adding a language means
 * appending an entry to every array and adding a branch to GetString.
 */
using UnityEngine;
using UnityEngine.UI;

public static class LanguageManager
{

    /// <summary>
    /// Maps the system language to an index: Spanish gives 1, Catalan gives 2, and every other
    /// language, English included, falls back to 0. Example: on a French device, GetString(play)
    /// returns the entry at index 0. An array shorter than three entries throws
    /// IndexOutOfRangeException on the Spanish or Catalan branch, and a null array throws
    /// NullReferenceException on whichever branch indexes it.
    /// </summary>
    public static string GetString(string[] s)
    {
        // The language is queried on every call and no choice is stored in this class, so each
        // call reflects whatever systemLanguage reports at that moment.
        if (Application.systemLanguage == SystemLanguage.Spanish)
            return s[1];
        else if (Application.systemLanguage == SystemLanguage.Catalan)
            return s[2];
        else
            return s[0];
        
    }

    /// <summary>
    /// Every array follows the index order GetString expects: English at 0, Spanish at 1, Catalan
    /// at 2. Swapping two entries shows the wrong language with no error. The fields are public,
    /// static and not readonly, so any code can replace an array or one of its entries, and every
    /// later GetString call will return the changed text.
    /// </summary>
    public static string[] actualization = { "Actualization", "Actualización", "Actualització" };
    /// <summary>
    /// One long string per language with no \n breaks, so any line wrapping comes from whatever
    /// component displays it.
    /// </summary>
    public static string[] detailsactualization = { "Welcome to The Jumping Dino 2.0! Now you have more different dinos and a new levels system, they are so hard now! We will return you the coins you've employed to buy dinos that no longer exist. We hope you like the modifications!", "Bienvenido a The Jumping Dino 2.0! Ahora tienes más diferentes dinosaurios y un nuevo sistema de niveles mucho más dificiles que los anteriores! Te hemos devuelto las monedas que usaste para comprar dinosaurios que han dejado de existir. Esperamos que te guste!", "Benvingut a The Jumping Dino 2.0! Ara tens més dinosaures diferents i un nou sistema de nivells molt més difícils que els anteriors! T'hem tornat les monedes que vas utilitzar per comprar dinosaures que han deixat d'existir. Esperem que t'agradi!"};

    /// <summary>
    /// The Spanish and Catalan entries are the same word, but both must still be present because
    /// GetString indexes 1 and 2 directly.
    /// </summary>
    public static string[] play = { "Play", "Jugar", "Jugar" };
    public static string[] mydino = { "My Dino", "Mi Dino", "El Meu Dino" };
    /// <summary>
    /// Pairs with cantdisplaytheweb below; the two are separate arrays, so editing one does not
    /// change the other.
    /// </summary>
    public static string[] unabletoconnect = { "Unable to connect to the Internet", "No hay conexión a Internet", "No hi ha connexió a Internet" };
    public static string[] cantdisplaytheweb = { "Can't display the webpage because your computer isn't connected to the Internet.", "No se puede mostrar la pagina web porque el ordenador no está conectado a Internet.", "No es pot mostrar la pàgina web perquè l'ordinador no està connectat a Internet." };
    public static string[] signin = { " SIGN IN ", "INICIAR SESION", "INICIAR SESSIO" };
    public static string[] signout = { "SIGN OUT", "CERRAR SESION", "TANCAR SESSIO" };
    /// <summary>
    /// Each entry ends with a colon and a space, so a score appended after it by concatenation
    /// stays separated from the label.
    /// </summary>
    public static string[] bestscore = { "BEST SCORE: ", "PUNTUACION MAXIMA: ", "MAXIMA PUNTUACIO: " };
    public static string[] rate = { "RATE", "PUNTUAR", "PUNTUAR" };
    /// <summary>
    /// The same value sits at every index, so the chosen language makes no difference to the
    /// result; ok, no, menu and several other arrays below work the same way.
    /// </summary>
    public static string[] email = { "feedback@dinogame.example", "feedback@dinogame.example", "feedback@dinogame.example" };
    public static string[] textEmail = { "Please share your valuable feedback and suggestions so that we can improve the game.", "Por favor, comparte tus comentarios y sugerencias para que podamos mejorar el juego.", "Si us plau, compartiu els vostres comentaris i suggeriments perquè puguem millorar el joc." };
    public static string[] subjectEmail = { "THE JUMPING DINO Feedback", "Comentario THE JUMPING DINO", "Comentari THE JUMPING DINO" };
    public static string[] exit = { "Exit", "Salir", "Sortir" };
    public static string[] wanttoexit = { "Are you sure you want to exit the game?", "Estas seguro que quieres salir del juego?", "Estas segur que vols sortir del joc?" };
    public static string[] errorgoogleplaygames = { "Error Google Play Games", "Error Google Play Games", "Error Google Play Games" };
    /// <summary>
    /// Written across several source lines but still one string per language; all three end with
    /// the same trailing text, which has to be edited in each entry separately.
    /// </summary>
    public static string[] shareText = {
                                        "I did a great score! score, How much can you get? Play now! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino",
                                        "¡He hecho una buena puntuación! ¿Cuántos puntos puedes conseguir tu? Juega ahora! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino",
                                        "He fet una bona puntuació! Quants punts pots aconseguir tu? Juga ara! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino"
                                   };
    /// <summary>
    /// Has the same shape and shared trailing text as shareText; only the wording before it
    /// differs, so a change to the common part has to be made in both arrays.
    /// </summary>
    public static string[] shareTextArmageddon = {
                                        "I did a great score! How much can you get? Play now! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino",
                                        "¡He hecho una buena puntuación! ¿Cuántos puedes conseguir tu? Juega ahora! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino",
                                        "He fet una bona puntuació! Quants en pots aconseguir tu? Juga ara! https://play.google.com/store/apps/details?id=com.dinostudio.TheJumpingDino"
                                   };
    /// <summary>
    /// Spanish and Catalan entries here are written without accents, unlike some arrays above; the
    /// text is returned exactly as stored.
    /// </summary>
    public static string[] shareTitle = { "Share your new score", "Comparte tu nueva puntuacion", "Comparteix la teva nova puntuacio" };
    public static string[] cantsendemail = { "Can't send email. You don't have any app able to send an email.", "No se puede enviar un email. No tienes ninguna app capaz de enviar un email.", "No es pot enviar un email. No tens cap app capaç d'enviar un email." };
    public static string[] skiplevel = { "HAVING TROUBLE? WANNA SKIP LEVEL? TAP HERE TO WATCH A VIDEO AND SKIP LEVEL", "TIENES PROBLEMAS PARA PASAR EL NIVEL? HAZ CLICK AQUI PARA MIRAR UN VIDEO Y SALTATELO", "TENS PROBLEMES PER PASSARTE EL NIVELL? FES CLICK AQUI I SALTA-TE'L" };
    public static string[] continueInfiniteMode = { "WANT TO CONTINUE? CLICK YES, WATCH AN AD AN CONTINUE!", "QUIERES CONTINUAR? HAZ CLICK AL SI, MIRA UN ANUNCIO Y PODRAS COTINUAR!", "VOLS CONTINUAR? CLICA AL SI, MIRA UN ANUNCI I PODRAS CONTINUAR!" };

    public static string[] ouch = { "Ouch", "Ups", "Ups" };
    public static string[] nointernet = { "You don't have internet", "No estas conectado a internet", "No estas connectat a internet" };
    public static string[] ok = { "OK", "OK", "OK" };

    /// <summary>
    /// loading and videoloading are separate arrays; neither includes trailing dots or spaces.
    /// </summary>
    public static string[] loading = { "Loading", "Cargando", "Carregant" };
    public static string[] videoloading = { "Video is loading", "El video se esta cargando", "El video s'esta carregant" };

    public static string[] limitvideos = { "You've exceeded the limit, more video ads in an hour", "Has excedido el limite, podras ver mas anuncios de video en una hora.", "Has sobrepassat el limit, podras veure mes anuncis de video d'aqui a una hora" };
    public static string[] strangeerrorvideo = { "A strange error has ocurred. Please restart the app and retry. If the error persists, send us feedback.", "Se ha producido un extraño error. Por favor, reinicie la aplicacion y vuelva a intentarlo. Si el error persiste, envianos un email.", "S'ha produit un estrany error. Reinicia el joc i torna-ho a provar. Si l'error persisteix, envieu-nos un email" };
    /// <summary>
    /// The 30 is literal text repeated in coinsreward and receivedcoins for each language; nothing
    /// here ties it to a numeric value, so a change has to be made in all six entries.
    /// </summary>
    public static string[] coinsreward = { "+30 Coins", "+30 Monedas", "+30 Monedes" };
    public static string[] receivedcoins = { "You have received + 30 coins!", "Has recibido +30 Monedas!", "Has rebut +30 Monedes!" };

    /// <summary>
    /// The same pairing for 50: six literal occurrences across coinsreward50 and receivedcoins50
    /// that must be kept in step by hand.
    /// </summary>
    public static string[] coinsreward50 = { "+50 Coins", "+50 Monedas", "+50 Monedes" };
    public static string[] receivedcoins50 = { "You have received + 50 coins!", "Has recibido +50 Monedas!", "Has rebut +50 Monedes!" };

    /// <summary>
    /// The leading '&lt; ' is part of the text in every language, as in back further down.
    /// </summary>
    public static string[] menu = { "< Menu", "< Menu", "< Menu" };
    public static string[] settings = { "Settings", "Opciones", "Configuracio" };
    public static string[] music = { "Music", "Musica", "Musica" };
    public static string[] sound = { "Sound", "Sonido", "Sons" };
    public static string[] more = { "More", "Mas", "Mes" };
    public static string[] about = { "About...", "Acerca de...", "Sobre..." };
    public static string[] repeattutorial = { "REPEAT TUTORIAL", "REPETIR TUTORIAL", "REPETIR TUTORIAL" };
    public static string[] sendfeedback = { "SEND US FEEDBACK", "CONTACTANOS", "CONTACTA'NS" };
    public static string[] visitinstagram = { "VISIT OUR INSTAGRAM", "VISITA NUESTRO INSTAGRAM", "VISITA EL NOSTRE INSTAGRAM" };
    public static string[] visitfacebook = { "VISIT OUR FACEBOOK", "VISITA NUESTRO FACEBOOK", "VISITA EL NOSTRE FACEBOOK" };
    public static string[] rateus = { "RATE US", "PUNTUANOS", "PUNTUA'NS" };
    public static string[] thisgamewasdeveloped = { "This game was developed by DinoStudio as a tribute to Chrome Easter Egg Game without intention of plagiarism or attribution of autorship", "The Jumping Dino ha sido desarrollado por DinoStudio como un homenaje al Juego de Huevo de Pascua de Chrome sin intención de plagio o atribución de la autoria.", "The Jumping Dino ha estat desenvolupat per DinoStudio com un homenatge al Joc d'Ou de Pasqua de Chrome sense intenció de plagi o atribució de l'autoria." };
    public static string[] license = { "LICENSE", "LICENCIA", "LLICENCIA" };
    /// <summary>
    /// Each entry contains \n, splitting it into four display lines; after the first line the three
    /// entries are identical.
    /// </summary>
    public static string[] songcopyright = { "MAIN SONG: PIXEL PEEKER POLKA \n Kevin MacLeod (incompetech.com) \n Licensed under Creative Commons: By Attribution 3.0 \n http://creativecommons.org/licenses/by/3.0/", "CANCION PRINCIPAL: PIXEL PEEKER POLKA \n Kevin MacLeod (incompetech.com) \n Licensed under Creative Commons: By Attribution 3.0 \n http://creativecommons.org/licenses/by/3.0/", "CANço PRINCIPAL: PIXEL PEEKER POLKA \n Kevin MacLeod (incompetech.com) \n Licensed under Creative Commons: By Attribution 3.0 \n http://creativecommons.org/licenses/by/3.0/" };

    public static string[] back = { "< Back", "< Atras", "< Endarrere" };

    /// <summary>
    /// One sentence pair per entry, with no \n breaks.
    /// </summary>
    public static string[] purchasefailed = { "Purchase failed. If the error persists, send us an email.", "Compra fallida. Si el error persiste, envianos un mensaje.", "Compra fallida. Si l'error persisteix, envia'ns un missatge." };

    /// <summary>
    /// The Spanish and Catalan entries keep the English word for coins, as buycoins, coins and
    /// getfreecoins also do.
    /// </summary>
    public static string[] getcoins = { "Get Coins", "Conseguir Coins", "Aconseguir Coins" };
    public static string[] buycoins = { "Buy Coins", "Comprar Coins", "Comprar Coins" };
    public static string[] buy = { "BUY", "COMPRAR", "COMPRAR" };
    public static string[] coins = { "COINS", "COINS", "COINS" };
    public static string[] getfreecoins = { "GET FREE COINS", "COINS GRATIS", "COINS GRATIS" };
    public static string[] current = { "CURRENT", "ACTUAL", "ACTUAL" };
    public static string[] select = { "SELECT", "SELECCIONAR", "SELECCIONAR" };
    /// <summary>
    /// Each entry starts with '%' and a space, so a number placed before it reads as a percentage.
    /// </summary>
    public static string[] morejump = { "% MORE JUMP", "% MáS SALTO", "% MéS SALT" };
    public static string[] watchavideo = { "WATCH A VIDEO", "MIRAR UN VIDEO", "MIRA UN VIDEO" };
    public static string[] likefacebook = { "LIKE US ON FACEBOOK", "ME GUSTA EN FACEBOOK", "M'AGRADA A FACEBOOK" };
    public static string[] followinsta = { "FOLLOW US ON INSTAGRAM", "SíGUENOS EN INSTAGRAM", "SEGUEIX-NOS A INSTAGRAM" };

    /// <summary>
    /// Dino names: several are identical in all three languages, but each array still needs three
    /// entries for the same reason as every other array here.
    /// </summary>
    public static string[] trex = { "T-REX", "T-REX", "T-REX" };
    public static string[] velociraptor = { "VELOCIRAPTOR", "VELOCIRAPTOR", "VELOCIRAPTOR" };
    public static string[] stegosaurus = { "STEGOSAURUS", "ESTEGOSAURIO", "ESTEGOSAURE" };
    public static string[] redtrex = { "RED T-REX", "T-REX ROJO", "T-REX VERMELL" };
    public static string[] spinosaurus = { "SPINOSAURUS", "ESPINOSAURIO", "ESPINOSAURE" };
    public static string[] triceratops = { "TRICERATOPS", "TRICERATOPS", "TRICERATOP" };
    public static string[] trachodon = { "TRACHODON", "TRACHODON", "TRACHODON" };
    public static string[] pinktrachodon = { "PINK TRACHODON", "TRACHODON ROSA", "TRACHODON ROSA" };
    public static string[] saurolophus = { "SAUROLOPHUS", "SAUROLOPHUS", "SAUROLOPHUS" };
    public static string[] rainbowtrex = { "RAINBOW T-REX", "T-REX ARCOIRIS", "T-REX ARC DE SANT MARTI" };
    public static string[] parasaurolophus = { "PARASAUROLOPHUS", "PARASAUROLOPHUS", "PARASAUROLOPHUS" };

    /// <summary>
    /// yes and no differ only in the first entry versus the others for yes; no is the same in all
    /// three.
    /// </summary>
    public static string[] yes = { "YES", "SI", "SI" };
    public static string[] no = { "NO", "NO", "NO" };
    public static string[] buythisdino = { "BUY THIS DINO", "COMPRAR ESTE DINO", "COMPRAR AQUEST DINO" };
    /// <summary>
    /// Each entry ends in a space, so a value appended after it stays separated.
    /// </summary>
    public static string[] forr = { "FOR ", "POR ", "PER " };

    /// <summary>
    /// Mode names: infinitemode, levelsmode and armagedonmode are separate from armageddon further
    /// down, which has its own spelling per language.
    /// </summary>
    public static string[] infinitemode = { "Infinite Mode", "Modo Infinito", "Mode Infinit" };
    public static string[] levelsmode = { "Levels", "Niveles", "Nivells" };
    public static string[] armagedonmode = { "Armagedon Mode", "Modo Armagedon", "Mode Armagedon" };

    /// <summary>
    /// The years-ago labels are plain text; the digits are never parsed in this class, so they can
    /// be edited like any other string.
    /// </summary>
    public static string[] yearsagoinfinitemode = { "50 MILLION YEARS AGO", "50 MILLONES DE AñOS ATRAS", "50 MILLONS D'ANYS ENRERE" };
    public static string[] yearsagoarmageddon = { "65 MILLION YEARS AGO", "65 MILLONES DE AñOS ATRAS", "65 MILLONS D'ANYS ENRERE" };

    /// <summary>
    /// From here through the Cenozoic group, each geological group has the same shape: a heading
    /// array, three arrays named early, middle and late, then a matching years-ago array a few
    /// lines later.
    /// </summary>
    public static string[] hadeaneon = { "Hadean Eon", "Eon Hadeano", "Eo Hadea" };
    public static string[] earlyhadean = { "Early Hadean", "Hadico Temprano", "Hadea Primitiu" };
    public static string[] middlehadean = { "Middle Hadean", "Hadico Mediano", "Hadea Mitja" };
    public static string[] latehadean = { "Late Hadean", "Hadico Antiguo", "Hadea Antic" };

    public static string[] yearsagohadeaneon = { "4560 MILLION YEARS AGO", "4560 MILLONES DE AñOS ATRAS", "4560 MILLONS D'ANYS ENRERE" };

    public static string[] archeaneon = { "Archean Eon", "Eon Arqueano", "Eo Arquea" };
    public static string[] earlyarchean = { "Eoarchean", "Eoarcaico", "Eoarquea" };
    public static string[] middlearchean = { "Paleoarchean", "Paleoarcaico", "Paleoarquea" };
    public static string[] latearchean = { "Mesoarchean", "Mesoarcaico", "Mesoarquea" };

    public static string[] yearsagoarcheaneon = { "4000 MILLION YEARS AGO", "4000 MILLONES DE AñOS ATRAS", "4000 MILLONS D'ANYS ENRERE" };

    public static string[] proterozoiceon = { "Proterozoic Eon", "Eon Proterozoico", "Eo Proterozoic" };
    public static string[] earlyproterozoic = { "Paleoproterozoic", "Paleoproterozoico", "Paleoproterozoic" };
    public static string[] middleproterozoic = { "Mesoproterozoic", "Mesoproterozoico", "Mesoproterozoic" };
    public static string[] lateproterozoic = { "Neoproterozoic", "Neoproterozoico", "Neoproterozoic" };

    public static string[] yearsagoproterozoiceon = { "2500 MILLION YEARS AGO", "2500 MILLONES DE AñOS ATRAS", "2500 MILLONS D'ANYS ENRERE" };

    public static string[] paleozoicera = { "Paleozoic Era", "Era Paleozoica", "Era Paleozoica" };
    public static string[] earlypaleozoic = { "Cambrian", "Cambrico", "Cambria" };
    public static string[] middlepaleozoic = { "Devonian", "Devonico", "Devonia" };
    public static string[] latepaleozoic = { "Permian", "Permico", "Permia" };

    public static string[] yearsagopaleozoicera = { "543 MILLION YEARS AGO", "543 MILLONES DE AñOS ATRAS", "543 MILLONS D'ANYS ENRERE" };

    public static string[] mesozoicera = { "Mesozoic Era", "Era Mesozoica", "Era Mesozoica" };
    public static string[] earlymesozoic = { "Triassic", "Triasico", "Triasic" };
    public static string[] middlemesozoic = { "Jurassic", "Jurasico", "Jurassic" };
    public static string[] latemesozoic = { "Cretaceous", "Cretacico", "Cretaci" };

    public static string[] yearsagomesozoicera = { "248 MILLION YEARS AGO", "248 MILLONES DE AñOS ATRAS", "248 MILLONS D'ANYS ENRERE" };

    public static string[] cenozoicera = { "Cenozoic Era", "Era Cenozoica", "Era Cenozoica" };
    public static string[] earlycenozoic = { "Tertiary Period", "Periodo Terciario", "Periode Terciari" };
    public static string[] middlecenozoic = { "Quaternary Period", "Periodo Cuaternario", "Periode Quaternari" };
    public static string[] latecenozoic = { "Ice Era", "Era del Hielo", "Era del Gel" };

    /// <summary>
    /// The decimal point is part of the stored text, so no number formatting or culture setting
    /// affects it.
    /// </summary>
    public static string[] yearsagocenozoicera = { "65.5 MILLION YEARS AGO", "65.5 MILLONES DE AñOS ATRAS", "65.5 MILLONS D'ANYS ENRERE" };

    /// <summary>
    /// These hold the same period names as earlycenozoic and middlecenozoic without the word for
    /// period; they are separate arrays, so edits to one set do not carry over.
    /// </summary>
    public static string[] tertiary = { "Tertiary", "Terciario", "Terciari" };
    public static string[] quaternary = { "Quaternary", "Cuaternario", "Quaternari" };

    /// <summary>
    /// Like level below, each entry ends in a space, so a number appended after it stays separated.
    /// </summary>
    public static string[] attempt = { "Attempt ", "Intento ", "Intent " };

    public static string[] taptostart = { "TAP ANYWHERE TO START!", "TOCA PARA EMPEZAR!", "PRESIONA PER COMENÇAR!" };
    public static string[] taptocontinue = { "TAP TO CONTINUE", "TOCA PARA CONTINUAR", "PRESIONA PER CONTINUAR" };
    /// <summary>
    /// Single-word labels with no trailing space or colon, unlike bestscore above.
    /// </summary>
    public static string[] score = { "SCORE", "PUNTUACION", "PUNTUACIO" };
    public static string[] best = { "BEST", "MEJOR", "MILLOR" };
    public static string[] pause = { "Pause", "Pausa", "Pausa" };
    public static string[] resume = { "RESUME", "CONTINUAR", "CONTINUAR" };
    public static string[] gameover = { "GAME OVER!", "HAS PERDIDO!", "HAS PERDUT!" };
    public static string[] level = { "LEVEL ", "NIVEL ", "NIVELL " };
    public static string[] levelcompleted = { "LEVEL COMPLETED!", "NIVEL COMPLETADO!", "NIVELL COMPLETAT!" };
    public static string[] next = { "NEXT", "SIGUIENTE", "SEGUENT" };
    public static string[] menuu = { "MENU", "MENU", "MENU" };
    public static string[] armageddon = { "Armageddon", "Armagedon", "Harmagedon" };
    /// <summary>
    /// The \n inside each entry breaks the label into two lines.
    /// </summary>
    public static string[] almostGotIt = { "Almost Got It! \n Respawn at Checkpoint?", "Casi lo tienes! \n Quieres aparecer en el punto de control?", "Casi ho tens! \n Vols apareixer al punt de control?" };
    public static string[] youhave = { "You Have", "Tienes", "Tens" };
    public static string[] notenoughcoins = { "You don't have enough coins", "No tienes suficientes monedas", "No tens suficients monedes" };

    public static string[] welcometothejumpingdino = { "WELCOME TO THE JUMPING DINO!", "BIENVENIDO A THE JUMPING DINO!", "BENVINGUT A THE JUMPING DINO!" };
    /// <summary>
    /// Tutorial prompts from here to wellbendedlaststep; each is an independent array, so their
    /// order in the file does not set the order in which they appear.
    /// </summary>
    public static string[] holdtobend = { "HOLD HERE TO CROUCH", "MANTEN PULSADO AQUI PARA AGACHARTE", "MANTENIR PRESSIONAT PER AJUPIR-SE" };
    public static string[] taptojump = { "TAP HERE TO JUMP", "TOCA AQUI PARA SALTAR", "PRESIONA AQUI PER SALTAR" };
    /// <summary>
    /// A long instruction with no \n breaks; wrapping depends on the text component showing it.
    /// </summary>
    public static string[] downfaster = { "IF YOU ARE JUMPING AND YOU WANT TO GO DOWN FASTER, YOU HAVE TO CLICK ON CROUCHING BUTTON (JUST A QUICK TOUCH)", "SI ESTAS SALTANDO Y QUIERES BAJAR MAS RAPIDO, TIENES QUE HACER UN TOQUE EN EL BOTON DE AGACHARSE (UN TOQUE RAPIDO)", "SI ESTAS SALTANT I VOLS BAIXAR MES RAPID, HAS DE FER UN TOC AL BOTO D'AJUPIR-SE (UN TOC RAPID)" };
    public static string[] nice = { "NICE!", "BIEN HECHO!", "BEN FET!" };
    public static string[] nowyoucanplay = { "NOW YOU CAN PLAY THE JUMPING DINO!", "AHORA YA PUEDES JUGAR A THE JUMPING DINO!", "ARA JA POTS JUGAR A THE JUMPING DINO!" };
    public static string[] goodluck = { "GOOD LUCK!", "BUENA SUERTE!", "BONA SORT!" };
    public static string[] skiptutorial = { "SKIP TUTORIAL", "SALTAR TUTORIAL", "SALTAR TUTORIAL" };
    public static string[] taptogetdownfaster = { "TAP TO GET DOWN FASTER", "TOCA AQUI PARA BAJAR RAPIDO", "TOCA AQUI PER BAIXAR RAPID" };
    public static string[] howtobend = { "GREAT! NOW LET'S LEARN HOW TO CROUCH", "GENIAL! AHORA VAMOS A APRENDER A AGACHARNOS", "GENIAL! ARA APRENDREM A AJUPIR-NOS" };
    public static string[] wellbendedlaststep = { "GOOD! NOW LET'S LEARN THE LAST CONTROL", "BIEN! AHORA VAMOS A APRENDER EL ULTIMO CONTROL", "BE! ARA APRENDREM L'ULTIM CONTROL" };

    /// <summary>
    /// Stat labels only; the values shown beside them are not part of these strings.
    /// </summary>
    public static string[] stats = { "Stats", "Estadisticas", "Estadistiques" };
    public static string[] totalJumps = { "Total Jumps", "Saltos Totales", "Salts Totals" };
    public static string[] totalBends = { "Total Times Crouched", "Total de veces Agachado", "Total de cops acotat" };
    public static string[] totalCoins = { "Coins Collected", "Monedas Recogidas", "Monedes Recollides" };
    public static string[] totalGamesPlayed = { "Games Played", "Partidas Jugadas", "Partides Jugades" };
    public static string[] totalScore = { "Total Score", "Puntuacion Total", "Puntuacio Total" };

    /// <summary>
    /// Shop text; the package names and their feature lists below are separate arrays that must
    /// stay consistent with each other by hand.
    /// </summary>
    public static string[] disableads = { "DISABLE ADS!", "DESACTIVAR ANUNCIOS!", "DESACTIVAR ANUNCIS!" };
    public static string[] silverpackage = { "SILVER PACKAGE", "PAQUETE PLATA", "PAQUET PLATA" };
    public static string[] goldpackage = { "GOLD PACKAGE", "PAQUETE ORO", "PAQUET OR" };
    public static string[] shop = { "Shop", "Tienda", "Botiga" };
    public static string[] premiumpackage = { "This Premium Package Includes:", "Este paquete premium incluye:", "Aquest paquet premium inclou:" };
    /// <summary>
    /// Items are separated by \n, so each feature shows on its own line; the coin counts are
    /// literal text, like the reward strings above.
    /// </summary>
    public static string[] featuresSilverPackage = { "- Removes all Ads \n - All checkpoints from levels free \n -  +300 Coins", "- Elimina todos los anuncios \n - Todos los Puntos de Control en niveles gratis \n -  +300 Monedas", "- Elimina tots els anuncis \n Tots els Punts de Control en nivells gratis \n -  +300 Monedes" };
    public static string[] featuresGoldPackage = { "- Removes all Ads \n - All checkpoints from levels free \n - Special Rainbow T-Rex \n - All game content unlocked \n -  +800 Coins", "- Elimina todos los anuncios \n - Todos los Puntos de Control en niveles gratis \n - Especial T-Rex Arcoiris \n - Todo el contenido del juego desbloqueado \n -  +800 Monedas", "- Elimina tots els anuncis \n - Tots els Punts de Control en nivells gratis \n - T-Rex Especial Arc de Sant Marti \n - Tot el contingut del joc desbloquejat \n -  +800 Monedes" };

    /// <summary>
    /// Three-entry array like the rest, used as a standalone word with no surrounding spaces.
    /// </summary>
    public static string[] forever = { "FOREVER", "PARA SIEMPRE", "PER SEMPRE" };

    public static string[] alreadyhaveit = { "You already have it!", "Ya lo tienes!", "Ja ho tens!" };
    /// <summary>
    /// MenuLastLevel reads this array through GetString in its Awake method.
    /// </summary>
    public static string[] congratulations = { "Congratulations!", "¡Felicidades!", "Felicitats!" };
    public static string[] noadsbought = { "You will not have ads anymore. Many Thanks!", "No tendrás más anuncios. ¡Muchas gracias!", "No tindràs més anuncis. Moltes gràcies!" };
    public static string[] silverbought = { "Now you can enjoy the Silver Package. Many Thanks!", "Ahora puedes disfrutar del Paquete Plata. ¡Muchas gracias!", "Ara pots disfrutar del Paquet Plata. Moltes gràcies!" };
    public static string[] goldbought = { "Now you can enjoy the Gold Package. Many Thanks!", "Ahora puedes disfrutar del Paquete Oro. ¡Muchas gracias!", "Ara pots disfrutar del Paquet Or. Moltes gràcies!" };


}
