/*
 * Localizes UI labels into 13 languages. Each string array holds one phrase per language code,
 * with the index running 0 to 12 in the order the entry comments list. A Languages component on a
 * label object waits in Update until the save singleton reports loaded, then calls UpdateText
 * once. UpdateText reads the stored code and picks the array whose key equals this GameObject's
 * name. Codes 0 to 11 write the plain UnityEngine.UI.Text and switch ArabicText off; code 12
 * writes through ArabicText's Text property instead. SetLanguage stores and saves a new code, then
 * hands the literal scene name "MainMenu" to the save singleton's LoadNextScene.
 */
using UnityEngine;

/// <summary>
/// One instance sits on each localized label. The GameObject's name, not any field, decides which
/// phrase the label receives. A label object renamed in a scene therefore no longer matches any key
/// and keeps whatever text it was authored with. Two objects with the same name always get the same
/// phrase. There are 32 keys in all: four menu keys write to the first child, and the other 28
/// write to the object itself.
/// </summary>
public class Languages : MonoBehaviour
{
    /// <summary>
    /// UpdateText overwrites this from Save.Instance.language, so a value typed into the inspector
    /// only lasts until the first refresh. Only 0 to 12 select a block below. Any other value, such
    /// as 13 or -1, matches no block and leaves the label's text as it was.
    /// </summary>
    public int language; // 0 is default language
    /// <summary>
    /// One-shot guard for Update. It starts false, is set true after the first successful
    /// UpdateText, and is never reset in this class. A component therefore localizes itself once
    /// per lifetime unless UpdateText is called directly.
    /// </summary>
    bool update;
    ArabicText arabicText;
    /// <summary>
    /// Feeds objects named "Play", whose text sits on their first child rather than on themselves.
    /// Like every array here, it must keep exactly 13 entries in language-code order, because
    /// UpdateText indexes it with the constants 0 to 12. An array shorter than 13 throws
    /// IndexOutOfRangeException for the missing codes. The array is public, so Unity serializes it,
    /// and a value saved on a component in a scene or prefab takes the place of this initializer.
    /// </summary>
    public string[] play = new string[]
    {
        "Play", //0 - English
        "Jouer", //1 - French
        "遊びます", //2 - Japanese
        "spelen", //3 - Dutch
        "놀이", //4 - Korean
        "Jugar", //5 - Spanish
        "Giocare", //6 - Italian
        "Играть", //7 - Russian
        "Toque", //8 - Portuguese
        " खेलो", //9 - Hindi
        "Oyun", //10 - Turkish
        "玩", //11 - Chinese
        "لعب" //12 - Arabic
    };
    /// <summary>
    /// Feeds objects named "Multi". Like "Play", "Store" and "Quit", it goes to the first child's
    /// Text for codes 0 to 11 and to that child's ArabicText.Text for code 12. An edit to an entry
    /// here reaches only components whose serialized copy has not already stored the old value.
    /// </summary>
    public string[] multi = new string[]
    {
        "Multiplayer", //0 - English
        "Multijoueur", //1 - French
        "マルチプレイヤー", //2 - Japanese
        "meerdere spelers", //3 - Dutch
        "여러 명", //4 - Korean
        "Jugadores multiples", //5 - Spanish
        "Giocatori multipli", //6 - Italian
        "Несколько игроков", //7 - Russian
        "Jogador múltiplo", //8 - Portuguese
        "एकाधिक खिलाड़ी", //9 - Hindi
        "Çoklu oyuncu", //10 - Turkish
        "多人", //11 - Chinese
        "لعب متعدد" //12 - Arabic
    };
    /// <summary>
    /// Feeds objects named "Store" through their first child. This key is separate from "Coin
    /// Store", which reads cos. The comparison is whole-string and exact, so only the full object
    /// name decides which of the two arrays a label gets.
    /// </summary>
    public string[] store = new string[]
    {
        "Store", //0 - English
        "Boutique", //1 - French
        "格納", //2 - Japanese
        "winkel", //3 - Dutch
        "저장", //4 - Korean
        "Almacenar", //5 - Spanish
        "Memorizzare", //6 - Italian
        "хранить", //7 - Russian
        "Loja", //8 - Portuguese
        "दुकान", //9 - Hindi
        "mağaza", //10 - Turkish
        "商店", //11 - Chinese
        "متجر" //12 - Arabic
    };
    /// <summary>
    /// Feeds objects named "Quit" through their first child. Position matters more than content: a
    /// stored code of 3 makes UpdateText take quit[3], the fourth entry, whatever language that
    /// entry is written in.
    /// </summary>
    public string[] quit = new string[]
    {
        "Quit", //0 - English
        "Sortie", //1 - French
        "終了する", //2 - Japanese
        "ophouden", //3 - Dutch
        "떠나다", //4 - Korean
        "Dejar", //5 - Spanish
        "Smettere", //6 - Italian
        "Уволиться", //7 - Russian
        "Sair", //8 - Portuguese
        "छोड़ना", //9 - Hindi
        "çıkmak", //10 - Turkish
        "放弃", //11 - Chinese
        "خروج" //12 - Arabic
    };
    /// <summary>
    /// Written straight to the Text on objects named "CS" (all capitals), unlike the four menu
    /// arrays above, which go through a child. The entry at index 12 ends with a space, and that
    /// space is copied into the label as written.
    /// </summary>
    public string[] cs = new string[]
    {
        "Controller Select", //0 - English
        "Sélection du contrôleur", //1 - French
        "コントローラ選択", //2 - Japanese
        "controller selecteren", //3 - Dutch
        "컨트롤러 선택", //4 - Korean
        "Controlador de selección", //5 - Spanish
        "Selezione del controller", //6 - Italian
        "Выбор контроллера", //7 - Russian
        "Seleção de Controlador", //8 - Portuguese
        "नियंत्रक का चयन करें", //9 - Hindi
        "Denetleyici Seçimi", //10 - Turkish
        "控制器选择", //11 - Chinese
        "اختيار تحكم " //12 - Arabic
    };
    /// <summary>
    /// Written to objects named "PTP". For code 12 the string goes to ArabicText.Text on the same
    /// object, so such an object needs an ArabicText component alongside its Text.
    /// </summary>
    public string[] ptp = new string[]
    {
        "Press To Play", //0 - English
        "Appuyez pour jouer", //1 - French
        "押すと遊ぶ", //2 - Japanese
        "Druk om te spelen", //3 - Dutch
        "재생하려면 누르십시오.", //4 - Korean
        "Presione para comenzar", //5 - Spanish
        "Premi per giocare", //6 - Italian
        "Нажмите, чтобы играть", //7 - Russian
        "Aperte para tocar", //8 - Portuguese
        "खेलने के लिए दबाएं", //9 - Hindi
        "Oynamak için basın", //10 - Turkish
        "按播放", //11 - Chinese
        "اضغط للبدء" //12 - Arabic
    };
    /// <summary>
    /// Used for objects named "Pause". A separate array, paused, serves "Paused". Because names are
    /// compared as whole strings, neither object picks up the other's phrase. Several entries
    /// repeat the same word across languages; each code still has its own slot and must stay there.
    /// </summary>
    public string[] pause = new string[]
    {
        "Pause", //0 - English
        "Pause", //1 - French
        "一時停止", //2 - Japanese
        "Pauze", //3 - Dutch
        "중지", //4 - Korean
        "Pausa", //5 - Spanish
        "Pausa", //6 - Italian
        "Пауза", //7 - Russian
        "Pausa", //8 - Portuguese
        "ठहराव", //9 - Hindi
        "Duraklat", //10 - Turkish
        "暂停", //11 - Chinese
        "توقف" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Paused". Adding a language means appending one entry to this and every
    /// other array and adding a matching block in UpdateText. An extra entry with no block is never
    /// read.
    /// </summary>
    public string[] paused = new string[]
    {
        "Paused", //0 - English
        "en pause", //1 - French
        "一時停止中", //2 - Japanese
        "pauzeren", //3 - Dutch
        "일시 중지됨", //4 - Korean
        "En pausa", //5 - Spanish
        "In pausa", //6 - Italian
        "Приостановлена", //7 - Russian
        "está em pausa", //8 - Portuguese
        "रोके गए", //9 - Hindi
        "Durduruldu", //10 - Turkish
        "已暂停", //11 - Chinese
        "متوقف" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Continue". The field name and the object key differ, so searching the
    /// project for one will not find the other.
    /// </summary>
    public string[] con = new string[]
    {
        "Continue", //0 - English
        "Continuer", //1 - French
        "持続する", //2 - Japanese
        "Doorgaan met", //3 - Dutch
        "잇다", //4 - Korean
        "Continuar", //5 - Spanish
        "Continua", //6 - Italian
        "Продолжить", //7 - Russian
        "Continuar", //8 - Portuguese
        "जारी रहना", //9 - Hindi
        "Devam et", //10 - Turkish
        "继续", //11 - Chinese
        "استمر" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Replay". Entry 12 goes through ArabicText.Text on the object itself,
    /// like every key outside the four menu keys.
    /// </summary>
    public string[] rep = new string[]
    {
        "Replay", //0 - English
        "Rejouer", //1 - French
        "再演する", //2 - Japanese
        "Herhaling", //3 - Dutch
        "다시 하다", //4 - Korean
        "Repetición", //5 - Spanish
        "ripetere", //6 - Italian
        "переигровка", //7 - Russian
        "Repetição", //8 - Portuguese
        "फिर से खेलना", //9 - Hindi
        "Tekrar", //10 - Turkish
        "重播", //11 - Chinese
        "إعادة" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Main Menu", space included. This is a GameObject key and is unrelated
    /// to the scene name "MainMenu" that SetLanguage passes to LoadNextScene.
    /// </summary>
    public string[] mm = new string[]
    {
        "Main Menu", //0 - English
        "Menu principal", //1 - French
        "メインメニュー", //2 - Japanese
        "hoofdmenu", //3 - Dutch
        "기본 메뉴", //4 - Korean
        "menú principal", //5 - Spanish
        "Menu principale", //6 - Italian
        "Главное меню", //7 - Russian
        "Menu principal", //8 - Portuguese
        "मुख्य मेनू", //9 - Hindi
        "Ana menü", //10 - Turkish
        "主菜单", //11 - Chinese
        "القائمة الرئيسية" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "coin" in lower case; "Coin Store" and "mCoins" are separate keys with
    /// their own arrays. The entries are whole sentences of very different lengths, so the
    /// receiving Text has to be sized or set to wrap for the longest one.
    /// </summary>
    public string[] coin = new string[]
    {
        "Not enough coins! do you want to buy more ?", //0 - English
        "Pas assez de pièces! voulez-vous acheter de plus?", //1 - French
        "コインが足りない！ もっと購入しますか？", //2 - Japanese
        "Niet genoeg munten! wil je meer kopen?", //3 - Dutch
        "동전이 충분하지 않습니다! 더 살고 싶니?", //4 - Korean
        "No hay suficientes monedas! quieres comprar mas?", //5 - Spanish
        "Non abbastanza monete! vuoi comprare di più?", //6 - Italian
        "Недостаточно монет! ты хочешь купить больше?", //7 - Russian
        "Não há moedas suficientes! quer comprar mais?", //8 - Portuguese
        "पर्याप्त सिक्के नहीं है! क्या आप और खरीदना चाहते हैं?", //9 - Hindi
        "Yeterli bozuk para yok! daha fazla satın almak ister misin?", //10 - Turkish
        "硬币不够！ 你想买更多吗？", //11 - Chinese
        "عملات غير كافية! هل تريد شراء المزيد؟" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Yes". Like the other short-word arrays, each entry is assigned as-is,
    /// with no trimming or case change.
    /// </summary>
    public string[] yes = new string[]
    {
        "Yes", //0 - English
        "Oui", //1 - French
        "はい", //2 - Japanese
        "Ja", //3 - Dutch
        "예", //4 - Korean
        "Sí", //5 - Spanish
        "sì", //6 - Italian
        "да", //7 - Russian
        "sim", //8 - Portuguese
        "हाँ", //9 - Hindi
        "Evet", //10 - Turkish
        "是", //11 - Chinese
        "نعم" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "No". Entries 0, 5 and 6 hold the same text, but each still occupies
    /// its own index, so none can be removed without shifting every later language.
    /// </summary>
    public string[] no = new string[]
    {
        "No", //0 - English
        "Non", //1 - French
        "いいえ", //2 - Japanese
        "Nee", //3 - Dutch
        "아니", //4 - Korean
        "No", //5 - Spanish
        "No", //6 - Italian
        "нет", //7 - Russian
        "Não", //8 - Portuguese
        "नहीं", //9 - Hindi
        "Yok hayır", //10 - Turkish
        "没有", //11 - Chinese
        "لا" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "hs" in lower case. Entries 8 to 12 end with a trailing space, which is
    /// kept in the label's text.
    /// </summary>
    public string[] hs = new string[]
    {
        "High Score", //0 - English
        "Meilleur score", //1 - French
        "高得点", //2 - Japanese
        "Hoogste score", //3 - Dutch
        "높은 점수", //4 - Korean
        "Puntuación más alta", //5 - Spanish
        "Punteggio alto", //6 - Italian
        "Рекорд", //7 - Russian
        "Pontuação máxima ", //8 - Portuguese
        "उच्च स्कोर ", //9 - Hindi
        "Yüksek skor ", //10 - Turkish
        "高分 ", //11 - Chinese
        "أعلى نتيجة " //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Coin Store" with a space. Objects named "Store" read store instead,
    /// never this array.
    /// </summary>
    public string[] cos = new string[]
    {
        "Coin Store", //0 - English
        "Boutique des pièces", //1 - French
        "コインストア", //2 - Japanese
        "Munt winkel", //3 - Dutch
        "동전 가게", //4 - Korean
        "Tienda de monedas", //5 - Spanish
        "negozio di monete", //6 - Italian
        "Магазин монет", //7 - Russian
        "Loja de moedas", //8 - Portuguese
        "सिक्का दुकान", //9 - Hindi
        "Madeni Para Mağazası", //10 - Turkish
        "硬币商店", //11 - Chinese
        "متجر العملات" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Damage". Entry 12 is written to ArabicText.Text and every other entry
    /// to the plain Text on the same object.
    /// </summary>
    public string[] dam = new string[]
    {
        "Damage", //0 - English
        "Dommage", //1 - French
        "損傷", //2 - Japanese
        "Schade", //3 - Dutch
        "손해", //4 - Korean
        "Dañar", //5 - Spanish
        "Danno", //6 - Italian
        "Повреждение", //7 - Russian
        "Danificar", //8 - Portuguese
        "क्षति", //9 - Hindi
        "Hasar", //10 - Turkish
        "损伤", //11 - Chinese
        "ضرر" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Shield&amp;Health". The ampersand is part of the key, so the
    /// GameObject name must contain it exactly, with no spaces around it.
    /// </summary>
    public string[] sah = new string[]
    {
        "Shield&Health", //0 - English
        "Bouclier&Santé", //1 - French
        "シールド&ヘルス", //2 - Japanese
        "Schild&Gezondheid", //3 - Dutch
        "방패&건강", //4 - Korean
        "Escudo&salud", //5 - Spanish
        "Scudo&salute", //6 - Italian
        "Щит&Здоровья", //7 - Russian
        "Escudo&Saúde", //8 - Portuguese
        "शील्ड&स्वास्थ्य", //9 - Hindi
        "Kalkan&Sağlık", //10 - Turkish
        "盾与健康", //11 - Chinese
        "درع والصحة" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Time". C# is case sensitive, so the Time.timeScale call in SetLanguage
    /// still reaches the engine's Time class and not this array.
    /// </summary>
    public string[] time = new string[]
    {
        "Time", //0 - English
        "Temps", //1 - French
        "時間", //2 - Japanese
        "Tijd", //3 - Dutch
        "시각", //4 - Korean
        "Hora", //5 - Spanish
        "Tempo", //6 - Italian
        "Время", //7 - Russian
        "Tempo", //8 - Portuguese
        "पहर", //9 - Hindi
        "zaman", //10 - Turkish
        "时间", //11 - Chinese
        "زمن" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Cooldown". Entries are assigned directly; the object keeps its Text
    /// font and layout settings, so a longer translation must fit the same box.
    /// </summary>
    public string[] cd = new string[]
    {
        "Cooldown", //0 - English
        "Temps de recharge", //1 - French
        "クールダウン", //2 - Japanese
        "Kalmeer", //3 - Dutch
        "식히다", //4 - Korean
        "Enfriarse", //5 - Spanish
        "Calmati", //6 - Italian
        "Остыть", //7 - Russian
        "Esfriar", //8 - Portuguese
        "शांत हो जाओ", //9 - Hindi
        "Sakin ol", //10 - Turkish
        "冷却", //11 - Chinese
        "وقت الشحن" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Special". The key is exact, so an object named "Special Ability" or
    /// "special" keeps its scene text.
    /// </summary>
    public string[] sp = new string[]
    {
        "Special", //0 - English
        "Supplémentaire", //1 - French
        "特殊", //2 - Japanese
        "speciaal", //3 - Dutch
        "특별한", //4 - Korean
        "Especial", //5 - Spanish
        "Speciale", //6 - Italian
        "Специальный", //7 - Russian
        "Especial", //8 - Portuguese
        "विशेष", //9 - Hindi
        "Özel", //10 - Turkish
        "特别", //11 - Chinese
        "إضافي" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "ScoreText", not "Score". A label whose name lacks the Text suffix
    /// matches no key and keeps its scene text.
    /// </summary>
    public string[] score = new string[]
    {
        "Score", //0 - English
        "Score", //1 - French
        "点数", //2 - Japanese
        "partituur", //3 - Dutch
        "점수", //4 - Korean
        "Puntuación", //5 - Spanish
        "Punto", //6 - Italian
        "Гол", //7 - Russian
        "Ponto", //8 - Portuguese
        "स्कोर", //9 - Hindi
        "Gol", //10 - Turkish
        "得分了", //11 - Chinese
        "النقاط" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Share". Entry 10 goes to the plain Text under code 10, like every
    /// index below 12.
    /// </summary>
    public string[] share = new string[]
    {
        "Share", //0 - English
        "Partager", //1 - French
        "共有する", //2 - Japanese
        "Delen", //3 - Dutch
        "몫", //4 - Korean
        "compartir", //5 - Spanish
        "Condividere", //6 - Italian
        "доля", //7 - Russian
        "compartilhar", //8 - Portuguese
        "बँटना", //9 - Hindi
        "Pay", //10 - Turkish
        "分享", //11 - Chinese
        "شارك" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Invite". Entry 12 needs an ArabicText component on the object, because
    /// code 12 writes nothing else.
    /// </summary>
    public string[] invite = new string[]
    {
        "Invite", //0 - English
        "Inviter", //1 - French
        "招待する", //2 - Japanese
        "Uitnodigen", //3 - Dutch
        "초대", //4 - Korean
        "Invitación", //5 - Spanish
        "Invitare", //6 - Italian
        "приглашение", //7 - Russian
        "Convite", //8 - Portuguese
        "आमंत्रण", //9 - Hindi
        "Davet et", //10 - Turkish
        "邀请", //11 - Chinese
        "دعوة" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Extra". These are full sentences, so the same wrapping consideration
    /// as for coin applies to the label that shows them.
    /// </summary>
    public string[] extra = new string[]
    {
        "You Don't Have Enough Extra Lives", //0 - English
        "Vous n'avez pas assez de vies supplémentaires", //1 - French
        "余計な余命がない", //2 - Japanese
        "Je hebt niet genoeg extra levens", //3 - Dutch
        "당신은 충분한 여분의 삶을 누리지 못한다.", //4 - Korean
        "No tienes suficientes vidas extra", //5 - Spanish
        "Non hai abbastanza vite extra", //6 - Italian
        "Вам не хватает лишних жизней", //7 - Russian
        "Você não tem bastante vidas extras", //8 - Portuguese
        "आप पर्याप्त अतिरिक्त जीवन नहीं है", //9 - Hindi
        "Yeterli Ekstra Hayatınız Yok", //10 - Turkish
        "你没有足够的额外生命", //11 - Chinese
        "ليس لديك ما يكفي من حياة إضافية" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "QMatch" with a capital Q, although the field name starts in lower
    /// case.
    /// </summary>
    public string[] qMatch = new string[]
    {
        "Quick Match", //0 - English
        "Match rapide", //1 - French
        "クイックマッチ", //2 - Japanese
        "Snel spel", //3 - Dutch
        "빠른 게임", //4 - Korean
        "Juego rápido", //5 - Spanish
        "Partita rapida", //6 - Italian
        "Быстрая игра", //7 - Russian
        "Jogo rápido", //8 - Portuguese
        "जल्दी से खेलने वाली गेम", //9 - Hindi
        "Hızlı oyun", //10 - Turkish
        "快速游戏", //11 - Chinese
        "لعبة سريعة" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "mCoins". The key starts in lower case like the field. It is distinct
    /// from the "coin" key, so the two messages can sit in one scene without clashing.
    /// </summary>
    public string[] mCoins = new string[]
    {
        "You need More Coins", //0 - English
        "Vous avez besoin de plus de pièces", //1 - French
        "もっとコインが必要です", //2 - Japanese
        "Je hebt meer munten nodig", //3 - Dutch
        "더 많은 동전이 필요합니다.", //4 - Korean
        "Necesitas más monedas", //5 - Spanish
        "Hai bisogno di più monete", //6 - Italian
        "Вам нужно больше монет", //7 - Russian
        "Você precisa de mais moedas", //8 - Portuguese
        "आपको और सिक्के चाहिए", //9 - Hindi
        "Daha çok bozuk paraya ihtiyacın var", //10 - Turkish
        "你需要更多的硬币", //11 - Chinese
        "تحتاج المزيد من القطع النقدية" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Story". The Japanese and Chinese entries embed \n escapes, so those
    /// two break at fixed points. The other languages rely on the Text component's own wrapping.
    /// This is the longest array by far, so its label needs room for several lines in every
    /// language.
    /// </summary>
    public string[] story = new string[]
    {
        "You are in a mission,to save the earth from the invaders after it was taken away by alien's space ships, try to defeat all the bosses to unlock your special abitlities and save the world.That's if you can of course.note: you will find everything you need in the store, use it wisely.", //0 - English
        "Vous êtes dans une mission, sauver la terre des envahisseurs après son enlèvement par les vaisseaux spatiaux extraterrestres, essayer de vaincre tous les patrons pour déverrouiller vos capacités spéciales et sauver le monde. C'est si vous pouvez bien sûr. remarque: vous trouverez tout ce dont vous avez besoin dans le magasin, utilisez-le judicieusement.", //1 - French
        "あなたは使命を負っています、\nそれがエイリアンの宇宙船によって奪われた後に侵略者から地球を救うために、\n あなたの特別な能力のロックを解除して世界を救うためにすべてのボスを倒すようにしてください。\nもちろんできます。\n 注：あなたはあなたがあなたが必要とするすべてを店で見つけるでしょう、`\nそれを賢く使います。", //2 - Japanese
        "Je bent op een missie om de aarde te redden van de indringers nadat ze is ingenomen door de ruimteschepen van de aliens. Probeer alle bazen te verslaan om je speciale vaardigheden te ontgrendelen en de wereld te redden. Als het je lukt natuurlijk. Opmerking: je vindt alles wat je nodig hebt in de winkel, gebruik het verstandig.", //3 - Dutch
        "당신은 임무를 밟고 있습니다. 침략자들이 우주선에 의해 제거 된 후에 침략자들로부터 지구를 구하고, 모든 보스들을 물리 치고, 당신의 특별한 abitlities를 풀고 세상을 구하기 위해 노력하고 있습니다. 물론 그럴 수 있습니다. 참고 : 매장에서 필요한 모든 것을 찾을 수 있습니다. 현명하게 사용하십시오.", //4 - Korean
        "Estás en una misión, para salvar la tierra de los invasores después de que las naves espaciales de los extraterrestres se la llevaran, intenta derrotar a todos los jefes para desbloquear tus capacidades especiales y salvar al mundo. Eso si puedes por supuesto. nota: encontrarás todo lo que necesitas en la tienda, úsalo sabiamente.", //5 - Spanish
        "Sei in missione, per salvare la terra dagli invasori dopo che è stata portata via dalle astronavi aliene, prova a sconfiggere tutti i boss per sbloccare le tue speciali abilità e salvare il mondo. Questo se puoi, naturalmente. nota: troverai tutto ciò di cui hai bisogno nel negozio, usalo saggiamente.", //6 - Italian
        "Вы находитесь в миссии, чтобы спасти Землю от захватчиков после того, как она была захвачена космическими кораблями пришельцев, попытаться победить всех боссов, чтобы разблокировать ваши особые способности и спасти мир. Это если ты можешь конечно. Примечание: в магазине вы найдете все необходимое, используйте его с умом.", //7 - Russian
        "Você está em uma missão, para salvar a terra dos invasores depois que ela foi levada pelas naves espaciais alienígenas, tentar derrotar todos os chefes para desbloquear suas habilidades especiais e salvar o mundo. Isso é, se você puder, é claro. nota: você encontrará tudo o que precisa na loja, use-o com sabedoria.", //8 - Portuguese
        "आप एक मिशन में हैं, आक्रमणकारियों के अंतरिक्ष जहाजों द्वारा दूर ले जाने के बाद पृथ्वी को आक्रमणकारियों से बचाने के लिए, अपने विशेष अभिजात्य को अनलॉक करने और दुनिया को बचाने के लिए सभी मालिकों को हराने की कोशिश करें। यदि आप निश्चित रूप से कर सकते हैं। नोट: आपको स्टोर में अपनी जरूरत की सभी चीजें मिलेंगी, इसका इस्तेमाल समझदारी से करें।", //9 - Hindi
        "Bir görevdesiniz, uzaylıların uzay gemilerinin ele geçirdiği dünyayı istilacılardan kurtarmak, özel yeteneklerinizi ortaya çıkarmak ve dünyayı kurtarmak için tüm patronları alt etmeye çalışın. Tabii ki yapabilirsen. not: mağazada ihtiyacınız olan her şeyi bulacaksınız, akıllıca kullanın.", //10 - Turkish
        "你正在執行任務，\n在被外星人的太空船帶走後，\n將地球從入侵者手中拯救出來，\n試圖擊敗所有的老闆來解鎖你的特殊天賦並拯救世界。\n如果你當然可以。\n注意：您將在商店中找到所需的一切，\n明智地使用它。", //11 - Chinese
        "أنت في مهمة ، لإنقاذ الأرض من الغزاة بعد أن أخذتها السفن الفضائية الغريبة ، في محاولة لهزيمة جميع الزعماء لفتح قدراتك الخاصة وإنقاذ العالم. هذا إذا كنت تستطيع بالطبع. ملاحظة: ستجد كل ما تحتاجه في المتجر ، استخدمه بحكمة." //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "Lc", with a capital L and a lower-case c. A differently cased name
    /// such as "LC" does not match.
    /// </summary>
    public string[] lc = new string[]
    {
        "Lost Connection... Check Your Internet", //0 - English
        "Connexion perdue ... Vérifiez votre Internet", //1 - French
        "接続が切れました...インターネットを確認してください", //2 - Japanese
        "Verbinding verbroken ... Controleer je internet", //3 - Dutch
        "연결이 끊어졌습니다 ... 인터넷 확인", //4 - Korean
        "Conexión perdida ... Compruebe su Internet", //5 - Spanish
        "Connessione persa ... Controlla la tua connessione Internet", //6 - Italian
        "Потерянное соединение ... Проверьте свой интернет", //7 - Russian
        "Conexão perdida ... Verifique sua Internet", //8 - Portuguese
        "खोया हुआ कनेक्शन ... अपना इंटरनेट जांचें", //9 - Hindi
        "Bağlantı Kaybı ... İnternetinizi Kontrol Edin", //10 - Turkish
        "丢失连接...检查您的 Internet", //11 - Chinese
        "فقدت الاتصال ... تحقق من الإنترنت الخاص بك" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "DC" in capitals. Each entry is written whole for its code.
    /// </summary>
    public string[] dc = new string[]
    {
        "Opponent Disconnected", //0 - English
        "Adversaire déconnecté", //1 - French
        "相手が切断されました", //2 - Japanese
        "Tegenstander heeft de verbinding verbroken", //3 - Dutch
        "상대방 연결 끊김", //4 - Korean
        "Oponente desconectado", //5 - Spanish
        "Disconnessione dell'avversario", //6 - Italian
        "Противник отключен", //7 - Russian
        "Oponente Desconectado", //8 - Portuguese
        "विमुख किया हुआ", //9 - Hindi
        "Rakibin Bağlantısı Kesildi", //10 - Turkish
        "对手断绝了", //11 - Chinese
        "انقطع الاتصال مع الخصم" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "win" in lower case. The keys that start in lower case are coin, hs,
    /// mCoins, win and lose; every other key starts with a capital.
    /// </summary>
    public string[] win = new string[]
    {
        "You Win", //0 - English
        "Vous avez gagné", //1 - French
        "あなたは勝ちます", //2 - Japanese
        "Je wint", //3 - Dutch
        "네가 이겼다", //4 - Korean
        "Tú ganas", //5 - Spanish
        "Hai vinto", //6 - Italian
        "Ты победил", //7 - Russian
        "Você ganha", //8 - Portuguese
        "तुम जीते", //9 - Hindi
        "Sen kazandın", //10 - Turkish
        "你赢了", //11 - Chinese
        "فزت" //12 - Arabic
    };
    /// <summary>
    /// Serves objects named "lose". It is the last key tested in every block, so it is the last
    /// chance for a name to match before UpdateText returns.
    /// </summary>
    public string[] lose = new string[]
    {
        "you lose", //0 - English
        "tu as perdu", //1 - French
        "あなたが負ける", //2 - Japanese
        "je verliest", //3 - Dutch
        "너 잃어.", //4 - Korean
        "tú pierdes", //5 - Spanish
        "hai perso", //6 - Italian
        "ты проиграл", //7 - Russian
        "você perdeu", //8 - Portuguese
        "तुम हारे", //9 - Hindi
        "kaybettin", //10 - Turkish
        "你输了", //11 - Chinese
        "خسرت" //12 - Arabic
    };

    /// <summary>
    /// Does nothing. The stored language is read later, in Update, once Save.Instance.loaded is
    /// true.
    /// </summary>
    void Awake()
    {
    }

    /// <summary>
    /// Public entry point taking a code that should be 0 to 12 to match the array indexes. Nothing
    /// here checks the range: an out-of-range code is stored and saved, and UpdateText later leaves
    /// every label unchanged because no block matches it. This method does not call UpdateText
    /// itself, so labels already on screen keep their text until UpdateText runs for them.
    /// </summary>
    public void SetLanguage(int lang)
    {
        // The code is stored first and saved second, so the data SaveData writes already contains
        // the new value.
        Save.Instance.language = lang;
        Save.Instance.SaveData();
        // Resets the global time scale before leaving. Time.timeScale carries over between scenes,
        // so a call made while the game is frozen at a scale of 0 would otherwise carry that
        // freeze into the next scene.
        Time.timeScale = 1;
        // The scene is named by the literal "MainMenu" with no space. The similar-looking "Main
        // Menu" in UpdateText is a GameObject key, not a scene.
        Save.Instance.LoadNextScene("MainMenu");
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Polls once per frame until the save singleton finishes loading, then localizes once. After
    /// that, the cost per frame is the two condition checks below.
    /// </summary>
    void Update()
    {
        // Both conditions are needed. Without loaded, UpdateText would read Save.Instance.language
        // before loading finished. Without the flag, the name comparisons and GetComponent lookups
        // in UpdateText would repeat every frame.
        if (Save.Instance.loaded && update == false)
        {
            // Runs on the first frame where loaded is true. That may be several frames after the
            // scene starts if loading takes time.
            UpdateText();
            // Set only after UpdateText returns. If UpdateText throws, for example because a menu
            // label has no child, the flag stays false and the same attempt repeats on the next
            // frame.
            update = true;
        }
    }

    /// <summary>
    /// Public, so other code can call it directly to reapply the current code, bypassing the
    /// one-shot flag. Thirteen separate if blocks test the code, and at most one matches. Within
    /// that block every key is tested, but since all keys differ, at most one assignment happens
    /// per call. Example: code 7 on an object named "Time" writes time[7]. An object named "Title"
    /// matches no key and keeps its text.
    /// </summary>
    public void UpdateText()
    {
        // Copies the stored code into the public field, so the inspector shows the code actually
        // applied. Every test below reads this copy rather than Save.Instance.
        language = Save.Instance.language;

        //English
        if (language == 0)
        {
            // Codes 0 to 11 first switch off an ArabicText on the label object itself, but only if
            // it has one. This step is optional because of the null check, unlike the child
            // lookups for the four menu keys below, which expect the component to exist.
            if(GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play"){
                // The four menu keys keep their Text on the first child. That child must exist and
                // carry both an ArabicText and a Text. Its ArabicText is switched off before its
                // Text is written.
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Index 0 takes the first entry of the array. Every other block repeats this
                // pattern with its own constant index.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[0];
            }

            // Same child-based layout as "Play". GetChild(0) takes whichever child is first in the
            // hierarchy, so reordering children under a menu button changes which object receives
            // the text.
            if (gameObject.name == "Multi"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[0];
            }

            // Matches only the exact name "Store". Objects named "Coin Store" are handled further
            // down with cos.
            if (gameObject.name == "Store"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[0];
            }

            // The last of the four child-based keys. From the next key on, text goes onto the
            // label object itself.
            if (gameObject.name == "Quit"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[0];
            }

            if (gameObject.name == "CS"){
                // For this key and all later ones, the Text is on the label object itself. Any
                // ArabicText on that object was already switched off at the top of the block, so
                // no per-key disabling is needed.
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[0];
            }

            if (gameObject.name == "PTP"){
                // Objects named "PTP" need a Text component on themselves; only the menu keys
                // reach into a child.
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[0];
            }

            if (gameObject.name == "Pause"){
                // "Pause" and "Paused" are compared as whole strings, so neither key matches the
                // other's object.
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[0];
            }

            if (gameObject.name == "Paused"){
                // English entry for objects named "Paused". It shares the Text-on-self layout with
                // "Pause".
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[0];
            }

            if (gameObject.name == "Continue"){
                transform.GetComponent<UnityEngine.UI.Text>().text = con[0];
            }

            if (gameObject.name == "Replay"){
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[0];
            }

            if (gameObject.name == "Main Menu"){
                // The key "Main Menu" includes the space, so a label named "MainMenu" is left
                // untouched.
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[0];
            }

            if (gameObject.name == "coin"){
                // Lower-case key. An object named "Coin" would not match.
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[0];
            }

            if (gameObject.name == "Yes"){
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[0];
            }

            if (gameObject.name == "No"){
                transform.GetComponent<UnityEngine.UI.Text>().text = no[0];
            }

            if (gameObject.name == "hs"){
                // Lower-case key "hs". Objects named "HS" or "Hs" keep their scene text.
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[0];
            }

            if (gameObject.name == "Coin Store"){
                // Full-name match on "Coin Store". This is a separate branch from "Store" earlier
                // in the block.
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[0];
            }

            if (gameObject.name == "Damage"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[0];
            }

            if (gameObject.name == "Shield&Health"){
                // The ampersand is part of the key and must appear exactly in the GameObject name.
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[0];
            }

            if (gameObject.name == "Time"){
                transform.GetComponent<UnityEngine.UI.Text>().text = time[0];
            }

            if (gameObject.name == "Cooldown"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[0];
            }

            if (gameObject.name == "Special"){
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[0];
            }

            if (gameObject.name == "ScoreText"){
                // The key is "ScoreText" while the array is score. The two names differ, so
                // renaming either side breaks the link.
                transform.GetComponent<UnityEngine.UI.Text>().text = score[0];
            }

            if (gameObject.name == "Extra"){
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[0];
            }

            if (gameObject.name == "Share"){
                transform.GetComponent<UnityEngine.UI.Text>().text = share[0];
            }

            if (gameObject.name == "Invite"){
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[0];
            }

            if (gameObject.name == "QMatch"){
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[0];
            }

            if (gameObject.name == "mCoins"){
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[0];
            }

            if (gameObject.name == "Story"){
                // The English story has no embedded line breaks, so its layout depends entirely on
                // the Text component's wrapping.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[0];
            }

            if (gameObject.name == "Lc"){
                // Mixed-case key "Lc"; the comparison is ordinal and case sensitive.
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[0];
            }

            if (gameObject.name == "DC"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[0];
            }

            if (gameObject.name == "win"){
                // Lower-case key "win". Capitalised names do not match.
                transform.GetComponent<UnityEngine.UI.Text>().text = win[0];
            }

            if (gameObject.name == "lose"){
                // Last test in the English block. A name that matched none of the keys leaves the
                // label exactly as it was.
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[0];
            }
        }

        //French
        if (language == 1)
        {
            // Same shape as the English block, with index 1. A key added to one block has to be
            // added to all thirteen. Otherwise that label keeps its scene text for every language
            // whose block lacks the key.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play"){
                // The child must carry an ArabicText component here too. Its enabled flag is set
                // false even if it is already false.
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[1];
            }

            if (gameObject.name == "Multi"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[1];
            }

            if (gameObject.name == "Store"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[1];
            }

            if (gameObject.name == "Quit"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[1];
            }

            if (gameObject.name == "CS"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[1];
            }

            if (gameObject.name == "PTP"){
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[1];
            }

            if (gameObject.name == "Pause"){
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[1];
            }

            if (gameObject.name == "Paused"){
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[1];
            }

            if (gameObject.name == "Continue"){
                transform.GetComponent<UnityEngine.UI.Text>().text = con[1];
            }

            if (gameObject.name == "Replay"){
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[1];
            }

            if (gameObject.name == "Main Menu"){
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[1];
            }

            if (gameObject.name == "coin"){
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[1];
            }

            if (gameObject.name == "Yes"){
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[1];
            }

            if (gameObject.name == "No"){
                transform.GetComponent<UnityEngine.UI.Text>().text = no[1];
            }

            if (gameObject.name == "hs"){
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[1];
            }

            if (gameObject.name == "Coin Store"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[1];
            }

            if (gameObject.name == "Damage"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[1];
            }

            if (gameObject.name == "Shield&Health"){
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[1];
            }

            if (gameObject.name == "Time"){
                transform.GetComponent<UnityEngine.UI.Text>().text = time[1];
            }

            if (gameObject.name == "Cooldown"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[1];
            }

            if (gameObject.name == "Special"){
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[1];
            }

            if (gameObject.name == "ScoreText"){
                transform.GetComponent<UnityEngine.UI.Text>().text = score[1];
            }

            if (gameObject.name == "Extra"){
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[1];
            }

            if (gameObject.name == "Share"){
                transform.GetComponent<UnityEngine.UI.Text>().text = share[1];
            }

            if (gameObject.name == "Invite"){
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[1];
            }

            if (gameObject.name == "QMatch"){
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[1];
            }

            if (gameObject.name == "mCoins"){
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[1];
            }

            if (gameObject.name == "Story"){
                // The French story entry is assigned in full; nothing here truncates long strings.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[1];
            }

            if (gameObject.name == "Lc"){
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[1];
            }

            if (gameObject.name == "DC"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[1];
            }

            if (gameObject.name == "win"){
                transform.GetComponent<UnityEngine.UI.Text>().text = win[1];
            }

            if (gameObject.name == "lose"){
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[1];
            }
        }

        //Japanese
        if (language == 2)
        {
            // Index 2. This block disables ArabicText and writes plain Text exactly as blocks 0
            // and 1 do.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Japanese menu text goes to the first child's Text after its ArabicText is
                // switched off.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[2];
            }

            if (gameObject.name == "Multi"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[2];
            }

            if (gameObject.name == "Store"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[2];
            }

            if (gameObject.name == "Quit"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[2];
            }

            if (gameObject.name == "CS"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[2];
            }

            if (gameObject.name == "PTP"){
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[2];
            }

            if (gameObject.name == "Pause"){
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[2];
            }

            if (gameObject.name == "Paused"){
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[2];
            }

            if (gameObject.name == "Continue"){
                transform.GetComponent<UnityEngine.UI.Text>().text = con[2];
            }

            if (gameObject.name == "Replay"){
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[2];
            }

            if (gameObject.name == "Main Menu"){
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[2];
            }

            if (gameObject.name == "coin"){
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[2];
            }

            if (gameObject.name == "Yes"){
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[2];
            }

            if (gameObject.name == "No"){
                transform.GetComponent<UnityEngine.UI.Text>().text = no[2];
            }

            if (gameObject.name == "hs"){
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[2];
            }

            if (gameObject.name == "Coin Store"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[2];
            }

            if (gameObject.name == "Damage"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[2];
            }

            if (gameObject.name == "Shield&Health"){
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[2];
            }

            if (gameObject.name == "Time"){
                transform.GetComponent<UnityEngine.UI.Text>().text = time[2];
            }

            if (gameObject.name == "Cooldown"){
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[2];
            }

            if (gameObject.name == "Special"){
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[2];
            }

            if (gameObject.name == "ScoreText"){
                transform.GetComponent<UnityEngine.UI.Text>().text = score[2];
            }

            if (gameObject.name == "Extra"){
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[2];
            }

            if (gameObject.name == "Share"){
                transform.GetComponent<UnityEngine.UI.Text>().text = share[2];
            }

            if (gameObject.name == "Invite"){
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[2];
            }

            if (gameObject.name == "QMatch"){
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[2];
            }

            if (gameObject.name == "mCoins"){
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[2];
            }

            if (gameObject.name == "Story"){
                // The Japanese story entry contains \n escapes, so the label shows explicit line
                // breaks at those points.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[2];
            }

            if (gameObject.name == "Lc"){
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[2];
            }

            if (gameObject.name == "DC"){
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[2];
            }

            if (gameObject.name == "win"){
                transform.GetComponent<UnityEngine.UI.Text>().text = win[2];
            }

            if (gameObject.name == "lose"){
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[2];
            }
        }

        //Dutch
        if (language == 3)
        {
            // Index 3. The keys appear in the same order as in the other blocks. Order does not
            // affect the result, because at most one key can equal the object's name.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // With code 3, a button named "Play" gets play[3] on its first child.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[3];
            }

            if (gameObject.name == "Multi"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[3];
            }

            if (gameObject.name == "Store"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[3];
            }

            if (gameObject.name == "Quit"){
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[3];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[3];
            }

            if (gameObject.name == "PTP")
            {
                // Example: code 3 on an object named "PTP" writes ptp[3], the fourth entry of that
                // array.
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[3];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[3];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[3];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[3];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[3];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[3];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[3];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[3];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[3];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[3];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[3];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[3];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[3];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[3];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[3];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[3];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[3];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[3];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[3];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[3];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[3];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[3];
            }

            if (gameObject.name == "Story")
            {
                // The Dutch story is a single long line and relies on the Text component's
                // wrapping.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[3];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[3];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[3];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[3];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[3];
            }
        }

        //Korean
        if (language == 4)
        {
            // Index 4. The optional ArabicText on the object itself is switched off before any key
            // is tested.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Korean entry written to the child's plain Text; the child's ArabicText was
                // switched off on the line above.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[4];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[4];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[4];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[4];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[4];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[4];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[4];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[4];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[4];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[4];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[4];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[4];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[4];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[4];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[4];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[4];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[4];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[4];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[4];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[4];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[4];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[4];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[4];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[4];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[4];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[4];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[4];
            }

            if (gameObject.name == "Story")
            {
                // The Korean story entry is assigned as-is, like every other entry.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[4];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[4];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[4];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[4];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[4];
            }
        }

        //Spanish
        if (language == 5)
        {
            // Index 5. Example: code 5 on an object named "No" writes no[5], which holds the same
            // text as no[0].
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // The child lookup runs only when the object is named "Play"; other labels need no
                // children.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[5];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[5];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[5];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[5];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[5];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[5];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[5];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[5];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[5];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[5];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[5];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[5];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[5];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[5];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[5];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[5];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[5];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[5];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[5];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[5];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[5];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[5];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[5];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[5];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[5];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[5];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[5];
            }

            if (gameObject.name == "Story")
            {
                // The Spanish story entry goes to the object's own Text.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[5];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[5];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[5];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[5];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[5];
            }
        }

        //Italian
        if (language == 6)
        {
            // Index 6. The structure matches the other blocks; only the constant index differs.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Italian menu label written to the first child after disabling its ArabicText.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[6];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[6];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[6];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[6];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[6];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[6];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[6];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[6];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[6];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[6];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[6];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[6];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[6];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[6];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[6];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[6];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[6];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[6];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[6];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[6];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[6];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[6];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[6];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[6];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[6];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[6];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[6];
            }

            if (gameObject.name == "Story")
            {
                // Long sentence assigned to the "Story" label's own Text.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[6];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[6];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[6];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[6];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[6];
            }
        }

        //Russian
        if (language == 7)
        {
            // Index 7. This block is entered only when the copied code equals 7 exactly.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Russian entry for the "Play" button's first child.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[7];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[7];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[7];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[7];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[7];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[7];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[7];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[7];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[7];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[7];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[7];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[7];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[7];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[7];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[7];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[7];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[7];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[7];
            }

            if (gameObject.name == "Time")
            {
                // Example: with code 7, a label named "Time" receives time[7], the eighth entry.
                transform.GetComponent<UnityEngine.UI.Text>().text = time[7];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[7];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[7];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[7];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[7];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[7];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[7];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[7];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[7];
            }

            if (gameObject.name == "Story")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = story[7];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[7];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[7];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[7];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[7];
            }
        }

        //Portuguese
        if (language == 8)
        {
            // Index 8. Plain Text is written here, with ArabicText switched off on the object if
            // present.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Portuguese entry written through the first child, as for the other menu keys.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[8];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[8];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[8];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[8];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[8];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[8];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[8];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[8];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[8];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[8];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[8];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[8];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[8];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[8];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[8];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[8];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[8];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[8];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[8];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[8];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[8];
            }

            if (gameObject.name == "ScoreText")
            {
                // A label named "ScoreText" receives score[8] under code 8.
                transform.GetComponent<UnityEngine.UI.Text>().text = score[8];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[8];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[8];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[8];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[8];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[8];
            }

            if (gameObject.name == "Story")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = story[8];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[8];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[8];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[8];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[8];
            }
        }

        //Hindi
        if (language == 9)
        {
            // Index 9. Plain Text is written here, with ArabicText switched off on the object if
            // present.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // play[9] begins with a space, and that space is copied into the label.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[9];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[9];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[9];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[9];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[9];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[9];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[9];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[9];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[9];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[9];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[9];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[9];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[9];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[9];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[9];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[9];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[9];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[9];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[9];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[9];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[9];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[9];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[9];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[9];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[9];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[9];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[9];
            }

            if (gameObject.name == "Story")
            {
                // Hindi story assigned to the object's own Text; no line breaks are embedded in
                // it.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[9];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[9];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[9];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[9];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[9];
            }
        }

        //Turkish
        if (language == 10)
        {
            // Index 10. The same keys as every other block, applied with constant index 10.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Turkish entry for the first child of a "Play" button.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[10];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[10];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[10];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[10];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[10];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[10];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[10];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[10];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[10];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[10];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[10];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[10];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[10];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[10];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[10];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[10];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[10];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[10];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[10];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[10];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[10];
            }

            if (gameObject.name == "ScoreText")
            {
                // Example: code 10 on an object named "ScoreText" writes score[10].
                transform.GetComponent<UnityEngine.UI.Text>().text = score[10];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[10];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[10];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[10];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[10];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[10];
            }

            if (gameObject.name == "Story")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = story[10];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[10];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[10];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[10];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[10];
            }
        }

        //Chinese
        if (language == 11)
        {
            // Index 11 is the last code that writes plain Text and disables ArabicText. The next
            // block switches to ArabicText.
            if (GetComponent<ArabicText>() != null)
                GetComponent<ArabicText>().enabled = false;

            if (gameObject.name == "Play")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                // Chinese entry written to the child's plain Text.
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = play[11];
            }

            if (gameObject.name == "Multi")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = multi[11];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = store[11];
            }

            if (gameObject.name == "Quit")
            {
                transform.GetChild(0).GetComponent<ArabicText>().enabled = false;
                transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = quit[11];
            }

            if (gameObject.name == "CS")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cs[11];
            }

            if (gameObject.name == "PTP")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = ptp[11];
            }

            if (gameObject.name == "Pause")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = pause[11];
            }

            if (gameObject.name == "Paused")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = paused[11];
            }

            if (gameObject.name == "Continue")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = con[11];
            }

            if (gameObject.name == "Replay")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = rep[11];
            }

            if (gameObject.name == "Main Menu")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mm[11];
            }

            if (gameObject.name == "coin")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = coin[11];
            }

            if (gameObject.name == "Yes")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = yes[11];
            }

            if (gameObject.name == "No")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = no[11];
            }

            if (gameObject.name == "hs")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = hs[11];
            }

            if (gameObject.name == "Coin Store")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cos[11];
            }

            if (gameObject.name == "Damage")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dam[11];
            }

            if (gameObject.name == "Shield&Health")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sah[11];
            }

            if (gameObject.name == "Time")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = time[11];
            }

            if (gameObject.name == "Cooldown")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = cd[11];
            }

            if (gameObject.name == "Special")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = sp[11];
            }

            if (gameObject.name == "ScoreText")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = score[11];
            }

            if (gameObject.name == "Extra")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = extra[11];
            }

            if (gameObject.name == "Share")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = share[11];
            }

            if (gameObject.name == "Invite")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = invite[11];
            }

            if (gameObject.name == "QMatch")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = qMatch[11];
            }

            if (gameObject.name == "mCoins")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = mCoins[11];
            }

            if (gameObject.name == "Story")
            {
                // The Chinese story entry contains \n escapes, so the label breaks at fixed
                // points, as with the Japanese entry.
                transform.GetComponent<UnityEngine.UI.Text>().text = story[11];
            }

            if (gameObject.name == "Lc")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lc[11];
            }

            if (gameObject.name == "DC")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = dc[11];
            }

            if (gameObject.name == "win")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = win[11];
            }

            if (gameObject.name == "lose")
            {
                transform.GetComponent<UnityEngine.UI.Text>().text = lose[11];
            }
        }

        //Arabic
        if (language == 12)
        {
            // Code 12 never writes UnityEngine.UI.Text directly and never changes ArabicText's
            // enabled flag. It assigns the phrase to ArabicText.Text, on the child for the four
            // menu keys and on the object itself for the rest. Any label meant to show this code
            // needs an ArabicText component in that place. An ArabicText disabled by an earlier
            // refresh under another code is not re-enabled here.
            if (gameObject.name == "Play")
            {
                // Sets the Text property of the child's ArabicText. The child's
                // UnityEngine.UI.Text is not touched by this line.
                transform.GetChild(0).GetComponent<ArabicText>().Text = play[12];
            }

            if (gameObject.name == "Multi")
            {
                // Same child-based route as "Play"; the child must carry an ArabicText.
                transform.GetChild(0).GetComponent<ArabicText>().Text = multi[12];
            }

            if (gameObject.name == "Store")
            {
                transform.GetChild(0).GetComponent<ArabicText>().Text = store[12];
            }

            if (gameObject.name == "Quit")
            {
                // Last of the four menu keys routed through the first child.
                transform.GetChild(0).GetComponent<ArabicText>().Text = quit[12];
            }

            if (gameObject.name == "CS"){
                // For the remaining keys, the ArabicText must sit on the label object itself, in
                // the same place where the other blocks wrote plain Text.
                transform.GetComponent<ArabicText>().Text = cs[12];
            }

            if (gameObject.name == "PTP"){
                transform.GetComponent<ArabicText>().Text = ptp[12];
            }

            if (gameObject.name == "Pause"){
                transform.GetComponent<ArabicText>().Text = pause[12];
            }

            if (gameObject.name == "Paused"){
                transform.GetComponent<ArabicText>().Text = paused[12];
            }

            if (gameObject.name == "Continue"){
                transform.GetComponent<ArabicText>().Text = con[12];
            }

            if (gameObject.name == "Replay"){
                transform.GetComponent<ArabicText>().Text = rep[12];
            }

            if (gameObject.name == "Main Menu"){
                transform.GetComponent<ArabicText>().Text = mm[12];
            }

            if (gameObject.name == "coin"){
                // Lower-case key "coin", as in every other block. The sentence goes through
                // ArabicText.Text.
                transform.GetComponent<ArabicText>().Text = coin[12];
            }

            if (gameObject.name == "Yes"){
                transform.GetComponent<ArabicText>().Text = yes[12];
            }

            if (gameObject.name == "No"){
                transform.GetComponent<ArabicText>().Text = no[12];
            }

            if (gameObject.name == "hs"){
                transform.GetComponent<ArabicText>().Text = hs[12];
            }

            if (gameObject.name == "Coin Store"){
                transform.GetComponent<ArabicText>().Text = cos[12];
            }

            if (gameObject.name == "Damage"){
                transform.GetComponent<ArabicText>().Text = dam[12];
            }

            if (gameObject.name == "Shield&Health"){
                // The ampersand key matches exactly here too; the entry is passed to
                // ArabicText.Text.
                transform.GetComponent<ArabicText>().Text = sah[12];
            }

            if (gameObject.name == "Time"){
                transform.GetComponent<ArabicText>().Text = time[12];
            }

            if (gameObject.name == "Cooldown"){
                transform.GetComponent<ArabicText>().Text = cd[12];
            }

            if (gameObject.name == "Special"){
                transform.GetComponent<ArabicText>().Text = sp[12];
            }

            if (gameObject.name == "ScoreText"){
                // Key "ScoreText" with array score, routed through ArabicText on the object.
                transform.GetComponent<ArabicText>().Text = score[12];
            }

            if (gameObject.name == "Extra"){
                transform.GetComponent<ArabicText>().Text = extra[12];
            }

            if (gameObject.name == "Share"){
                transform.GetComponent<ArabicText>().Text = share[12];
            }

            if (gameObject.name == "Invite"){
                transform.GetComponent<ArabicText>().Text = invite[12];
            }

            if (gameObject.name == "QMatch"){
                transform.GetComponent<ArabicText>().Text = qMatch[12];
            }

            if (gameObject.name == "mCoins"){
                transform.GetComponent<ArabicText>().Text = mCoins[12];
            }

            if (gameObject.name == "Story"){
                // The Arabic story has no embedded line breaks and is handed to ArabicText.Text in
                // one piece.
                transform.GetComponent<ArabicText>().Text = story[12];
            }

            if (gameObject.name == "Lc"){
                transform.GetComponent<ArabicText>().Text = lc[12];
            }

            if (gameObject.name == "DC"){
                transform.GetComponent<ArabicText>().Text = dc[12];
            }

            if (gameObject.name == "win"){
                transform.GetComponent<ArabicText>().Text = win[12];
            }

            if (gameObject.name == "lose"){
                // Last key for code 12. A name outside the key list leaves both Text and
                // ArabicText unchanged.
                transform.GetComponent<ArabicText>().Text = lose[12];
            }
        }
    }
}
