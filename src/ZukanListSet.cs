/*
 * Fills one entry of the collection list and opens the shared detail window when the entry is
 * tapped. ZukanManager instantiates the prefab and sends ResetListObj with an index from 0 to 50;
 * by then Awake has already read the language choice, so ResetListObj can pick Japanese or English
 * names. The entry reads the PlayerPrefs keys "charaGet" and "charaGetNew" followed by the
 * two-digit index to decide whether it is obtained and whether it has been viewed. Start later
 * finds the detail window, and OnClick hands it this entry's sprite name, name and description and
 * records the entry as viewed.
 */
using UnityEngine;

public class ZukanListSet : MonoBehaviour 
{
	/// <summary>
	/// Its sprite name becomes "chara" plus the two-digit index; locked entries tint it to a
	/// half-transparent black.
	/// </summary>
	public	UISprite		spriteObj;
	/// <summary>
	/// Shows the one-based number, so index 0 reads "01".
	/// </summary>
	public	UILabel			numLabel;
	/// <summary>
	/// Item name for obtained entries, "????" for locked ones.
	/// </summary>
	public	UILabel			numName;
	/// <summary>
	/// Marker that stays as the prefab has it until the entry's "charaGetNew" key is 1;
	/// ResetListObj and OnClick both hide it.
	/// </summary>
	public	GameObject		newObj;
	public	GameObject[]	starObj;
	/// <summary>
	/// Any value set in the Inspector is replaced in Start by the scene object named
	/// "heroListSubWIndow", so every list entry drives the same window.
	/// </summary>
	public	GameObject		popupObj;
	/// <summary>
	/// Component taken from popupObj in Start; it is null until Start runs and is only used in
	/// OnClick.
	/// </summary>
	private ZukanSubWindow	sub;

	/// <summary>
	/// Japanese item names indexed by the flag passed to ResetListObj; its 51 entries cover the
	/// indices 0 to 50 that ZukanManager's maxLevel of 51 produces, and charaNameListEn must keep
	/// the same order and length.
	/// </summary>
	private	string[]		charaNameList	= {
		"シルバーダガー",
		"ポプラの杖",
		"鉄の斧",
		"ウッディ・シールド",
		"剣十文字",
		"貧者のダイヤ",
		"甲虫兜",
		"式事の杯",
		"ノーブル・レピア",
		"リブ・スケイル",
		"ブンディ・ダガー",
		"如意金箍棒",
		"フラット・シールド",
		"亀甲守",
		"フランベ・ルージュ",
		"胡蝶の舞扇",
		"古武装トンファ",
		"アイアン・タージュ",
		"ロサ・フルスタ",
		"ダークスレイヤー",
		"ハートレス・ショット",
		"青灰色のインゴット",
		"宵闇の装束",
		"ブランチス・ダガー",
		"ソード・インパクト",
		"アース・ゲイザー",
		"アイスフォーゲル",
		"マシナリー・ヘルム",
		"祈りの聖杯",
		"セイレンの羽根飾り",
		"シノビ・スクロール",
		"プラチナム・プレート",
		"レオン・ハート",
		"天架かるリボン",
		"強化棍棒",
		"エキドナテイル",
		"栄光の兜",
		"ホーリークロス",
		"聖純冠",
		"蘇芳の篭手",
		"蘇芳の鎧",
		"蘇芳の兜",
		"魔剣タナストス",
		"イビルバックラー",
		"ミスティックルーン",
		"ロマンチカハニー",
		"ロイヤル・ガントレット",
		"オーア・アーディアン",
		"優艶たる戦乙女",
		"聖騎士の守護",
		"聖剣ルシード",
	};

	/// <summary>
	/// English names at the same indices as charaNameList, chosen when englishFlag is true.
	/// </summary>
	private	string[]		charaNameListEn	= {
		"Silver Dagger",
		"Stick of poplar",
		"Ax of iron",
		"Woody shield",
		"Sword cross",
		"Diamond of poor",
		"Beetle helmet",
		"Cup Shikiji",
		"Noble rapier",
		"Rib Scale",
		"Bundi Dagger",
		"Ruyi gold bar retainer band",
		"Flat Shield",
		"Turtle protect",
		"Flambe Rouge",
		"Dancer's fan Phalaenopsis",
		"Old armed Tonfa",
		"Iron Montage",
		"Rosa Furusuta",
		"Dark Slayer",
		"Heartless shot",
		"Ingot of blue-gray",
		"Costumes twilight",
		"Buranchisu Dagger",
		"Sword impact",
		"Earth Gaither",
		"Ice Vogel",
		"Machinery Helm",
		"Holy Grail of prayer",
		"Feathers of Sirens",
		"Shinobi Scroll",
		"Platinum plate",
		"Leon Heart",
		"Ribbon across heaven",
		"Strengthening club",
		"Echidna tail",
		"Helmet of glory",
		"Holy Cross",
		"HijiriJunkanmuri",
		"Gauntlet of Suou",
		"Armor of Suou",
		"Helmet of Suou",
		"Maken Tanasutosu",
		"Evil Buckler",
		"Mystic Rune",
		"Romantica Honey",
		"Royal Gauntlet",
		"Orr'RE Deanne",
		"Delightful barrel Valkyrie",
		"Guardian of the Holy Knights",
		"Seiken Lucido",
	};



	private	string[]		charaCatchList	= {
		"荒野の水玉",
		"洞窟の明かり",
		"散歩の天敵",
		"洞窟の主",
		"草原の盗人",
		"悪魔の尖兵",
		"小隊長",
		"四天王・閃光の",
		"破壊者",
		"底なし沼の使者",
		"四天王・貪食の",
		"罠職人",
		"水の",
		"炎の",
		"四天王・暴虐の",
		"闇への誘い",
		"上級兵士",
		"魔王城の番人",
		"四天王・殲滅の",
		"海神",
		"守護竜",
		"魔王",
		"混沌の覇者",
		"神の敵対者"  
    };

	private	string[]		charaCatchListEn	= {
		"Polka dots wilderness",
		"Light of the cave",
		"Enemy of the walking",
		"Lord of the Cave",
		"Thief of grassland",
		"Advance guard of the Devil",
		"Platoon leader",
		"Of the Four Heavenly Kings-flash",
		"Destroyer",
		"Messenger of the bottomless swamp",
		"Four Heavenly Kings-of phagocytosis",
		"Trap craftsman",
		"Water",
		"Flame",
		"Four Heavenly Kings of-violence",
		"Invitation to the darkness",
		"Senior soldier",
		"Keeper of the Castle devil",
		"Annihilation of the Four Heavenly Kings,",
		"God of the sea",
		"Guardian dragon",
		"Satan",
		"Overlord of chaos",
		"Adversary of God",
    };

	/// <summary>
	/// Japanese descriptions for the detail window, one per index, aligned with charaNameList.
	/// </summary>
	private	string[]		charaTextList	= {
		"あくまでも色の話であって、材質もシルバーとは限らない。",
		"見習い魔導士が一般的に用いる杖。扱いやすいが、壊れやすい。",
		"今ならなんと、湖に落とせば金の斧と銀の斧もおつけします！",
		"貧弱な攻撃からのみ身を守れる、弱い者の弱い味方。",
		"短い人の歴史の中で、長く人と共に生きた武器のひとつ。",
		"いくら虚勢を張ろうとも、石英ガラスはダイヤにならない。",
		"大型甲虫と見紛うそれは、女性からの支持が得られない。",
		"美酒への口づけをもってして、成人と認む。",
		"豪奢な装飾は時として、武具に芸術品としての道を与える。",
		"ドラゴン…ではなく、オオトカゲの鱗をふんだんにあしらった鎧。",
		"拳と共に繰り出す斬撃。斬殺、撲殺、それとも刺殺？",
		"昔々、竜宮からある棒状の宝物が猿によって盗み出されたそうな。",
		"凹凸のない、平坦な面は斬撃を受け流すのに優れた力を発揮する。",
		"万年生きると云われる生物を、生涯守り抜いた頑強な鎧。",
		"揺らめく炎に目を奪われれば、瞬間、命も奪われるだろう。",
		"命を賭して、祈りを乗せて。ひらり・ひらりと蝶は舞う。",
		"攻守兼用の武具であるが、古武術マスター以外には過ぎた代物。",
		"攻防を兼ね備えた、至って合理的かつ扱いやすいシールド。",
		"薔薇に見せられた者は鮮血に染まる。赤く、赤く、バラのように。",
		"悪しき者に向ければ業物となり、正しき者に向ければ鈍となる。",
		"向けられたが最後、矢尻は獲物を無慈悲に貫く。",
		"いつの世も、用途の広い資源ほど争いの火種となる。",
		"闇を駆ける者を主とし、任務に供する物言わぬ従者。",
		"扱いやすさと裏腹に、生み出す傷は想像の通り。",
		"慣性によって叩き付けられた重い斬撃は、獲物を裂き、砕く。",
		"大地を見つめて緑を帯びた宝石は、未来永劫、色を増しはしない。",
		"氷のように透き通る青は、戦いを経ても尚、曇りはしない。",
		"仕えるものは、ただ金貨のみ。",
		"神の杯としてあしらわれた金飾は、寧ろ教団の権威の象徴である。",
		"人間ばかりが、被食者だと思うな。",
		"東の隠密に伝わる巻物。書かれている術の数々はとにかくすごい。",
		"重量と引き換えに、確固たる守備力を誇る堅牢な鎧。",
		"扱う者に依って、時に魔をも討ち払う、勇猛果敢な戦斧。",
		"空に架けられた虹の橋を求め、手に取り、結びつけた。",
		"造りの粗さは、シンプルにその能力を示す。",
		"打たれた皮膚はあたかも焼き付けられたかのように。",
		"武勲、そして幾多の鮮血と引き換えに与えられる、栄誉ある兜。",
		"持ち主の心の聖きに依って、その純白は輝くほどに。",
		"純潔と清廉の象徴は、見る者の心すら浄化し清める。",
		"赤飛沫\n拭うその甲朱に染まり\n呪怨の深さ\n思い知ろうぞ",
		"返り血に\n思い起こすは彼岸花\n故郷の花よ\n我が身責めるな",
		"いつからか\n我が身染め上ぐ緋緋色は\n蘇芳に塗れ\n落つる事無し",
		"起源は諸説あるが、数多の鮮血を啜ってきたのは紛れもない。",
		"使用者の生命力を対価に、あらゆる魔術を跳ね返す盾。",
		"従うか、否か。選択は月に潜む魔力に委ねられる。",
		"月の魔力の触媒となる稀有なる兜。意外と。見た目に反して。",
		"惜しげもなく金をあしらい、装飾を施した豪奢なる篭手。",
		"鎧に刻まれた金の紋章は栄光をもたらす者との約束。",
		"長い歴史の中で、唯一女性であった勇者が身に着けていた冠。",
		"久遠の平和を祈り、守り続ける限り、その輝きは褪せる事がない。",
		"聖剣は眠りについた。再び、自らを振るう者が現れぬ事を願って。",
    };

	/// <summary>
	/// English descriptions aligned with charaTextList; OnClick reads this array together with
	/// charaNameListEn, so the two must stay the same length and order.
	/// </summary>
	private	string[]		charaTextListEn	= {
		"A story of the last color, the material is not necessarily the silver.",
		"Cane apprentice Madoushi is generally used. It is easy to treat, but fragile.",
		"Wow, you put up an ax and silver ax of gold If you throw in the lake now!",
		"Only defend themselves from attack poor, weak ally of the weak. ",
		"In the history of the short people, one of the weapons that people living with a long time. ",
		"And even attempt is made how much bravado, quartz glass is not a diamond. ",
		"It Convincing a large beetle, is not obtained support from a woman. ",
		"With with a kiss to the Bishu, authentication and non-adult. ",
		"Sometimes, regal decoration to give a career as art armor. ",
		"Instead of ... Dragon, armor featuring plenty of monitor lizard scales. ",
		"Slashing for feeding along with the fist. Zansatsu stabbing, or beaten to death,? ",
		"Once upon a time, treasure of a rod-like from the Dragon Palace is it likely was stolen by monkeys. ",
		"No irregularities, flat surface to exert a force superior to parry slashing. ",
		"Robust and armor you have defended life, an organism that is said to live ten thousand years. ",
		"If fascinated by flames wavering, moment, life will also be deprived. ",
		"By risking their lives, to put the prayer. Butterfly fluttering lightly Hilali. ",
		"It is a combination of attacking armor, but stuff that was just the old martial arts master other than. ",
		"Combines offense and defense, shield easy to handle and fairly reasonable. ",
		"Person who has been shown to stain rose to fresh blood. Red, red, like a rose. ",
		"It becomes sharp sword if best by pointing to the wicked, it is blunt if best by pointing to the righteous person. ",
		"Was directed, but last, arrowheads penetrate ruthlessly prey. ",
		"Of time world also becomes a flashpoint of conflict about resources versatile. ",
		"Dumb servant that it is mainly those who run the darkness, and subjected to mission. ",
		"Despite the ease of handling, scratch that produces it as imagination. ",
		"It tore his prey, heavy slashing that has been slammed by inertia smashes. ",
		"Forever, jewel-tinged green staring at the ground does not increases the color. ",
		"It should be noted even after the fight, which is transparent in the blue as ice, not cloudy. ",
		"But what to serve is, only gold. ",
		"Gold decoration was treated as a cup of God, is a symbol of authority of the cult rather.",
		"I think that only humans,'s prey. ",
		"Scroll transmitted to covert the east. Many of the operator that is written is great anyway. ",
		"Robust armor in exchange for weight, boasts a strong defense force. ",
		"Depending on the person who is dealing with, and others may pay at the magic, bold brave battle-ax. ",
		"To obtain the rainbow bridge that was built in the sky, I pick up, it was bound. ",
		"Roughness of the structure shows the ability to simple. ",
		"Skin that was struck as if burned though. ",
		"Given in exchange for the fresh blood of many and deeds of arms, helmet with honor. ",
		"Depending on the come of St. heart of the owner, the pure white enough to shine. ",
		"A symbol of integrity and chastity, cleanse and purify even the heart of the beholder. ",
		"Let Omoishiro depth of curse 怨 to stain the instep Zhu wipe red splash ",
		"To remember the blood return not blame myself Hana Yo amaryllis home ",
		"Without Otsuru thing to wet myself Suou is dyed scarlet scarlet above equipment or from time ",
		"Theories origin, but came sipping fresh blood of many is unmistakable. ",
		"Into consideration the life force of the user, the shield that bounce all the magic. ",
		"Either follow, or not. Selection is left to the magic hidden in the moon. ",
		"A helmet is rare to be a catalyst of the magic of the month. Unexpectedly. Contrary to the eye. ",
		"The gauntlet A regal to treat the money without regret, decorated. ",
		"Crest of gold engraved armor of that promise those who bring glory. ",
		"In the long history, the crown that was worn by brave was the only woman. ",
		"As long as they pray for peace of eternity, to continue to protect, never to fade their shine. ",
		"Seiken went to sleep. Again, in the hope that those who wield itself is not to appear.",
    };

	private	string[]		charaSonogoList	= {
		"その後成功体験が忘れられず村を出た者に必ず３歩目で体当たりするようになる、そのアホ可愛さから村人たちにサンポムと名付けられ親しまれる。",
		"その後触れなければ害はないことが発覚し、洞窟内の明かりとして通行人たちに重宝される。",
		"溜まった愚痴を発散するべく、刺した人間の元を訪れる。しかし逆に解毒薬の実験代とされ、自慢の毒を消される羽目に。仕方なく助手として働き出した。",
		"小説のモデルになった、という理由で冒険者が急増。慌てて謝罪に向かうも、逆に彼らを喜ばせる始末。握手を強請られ、知名度の上昇を喜んだ。",
		"復活後に再会したところ、その変化へ絶句。しかしアイドルには、アドバイスをくれた魔族として親衛隊に抜擢。奇妙な成り行きで旅をすることに。",
		"その後も前線で戦い続けた結果、魔力を使わない体術のみで元以上の戦闘力を身につけ、魔王の信頼を取り戻した。",
		"瀕死のところを人間に救われ、彼らの善意に考えを改める。その後人々の力になるべく旅へ。ある王国で知人に似た人物と再会したとかしないとか。",
		"性質と元四天王の実績から王族に生まれ変わる。その後生前の失敗を胸に改心し質素な生活を好む名君として魔界中に名を馳せた。",
		"冒険者の真意を知り、影ながら街の復興を見守っていた。後に彼と再会し和解。街の住人からは珍しい目で見られつつも、誠実な仕事で親しまれる。",
		"魔王が勇者により瀕死になったため呪いが解ける。元に戻った四天王の姿を見て満足し、悠々自適な釣り生活へと戻っていった後水の精霊に一目惚れする。",
		"撃破され仮死状態にあったが、浄化のために訪れた水の精霊により復活。同時に胃袋も取り戻し、本来の姿である守護竜に戻った。",
		"宿敵を見事に倒すも、罠を破ってくれる冒険者がいない虚しい日々を送る。しかし復活後に再会し意気投合。後にトラップアトラクションを設立する。",
		"水の精霊として生まれ変わる。荒れ地に住む人間や魔族に雨を降らせるなど、慈善行為を行うのがもっぱら。花に囲まれた美しい湖が最近のお気に入り。",
		"火の精霊として生まれ変わり、人間界や魔界の炎を司る存在に。占い屋を営むかつての仲間から、演出用の炎を頼まれ仕方なく力を貸している。",
		"勝利した筈の格闘家が転落死したと聞き、彼を供養するべく旅へ。その途中でかつての部下と合流し、兄貴肌の魔族として伝説を残す。",
		"友の裏切りと粛清した魔王にショックを隠せず魔王軍を脱退。友を探す中で人間への信頼を回復し、後に無事に再会する。",
		"魔族にしては珍しい性格が仇となり人間界への追放を指示される。無害な生活が送れるとむしろ快諾し、宿屋の近くで占い屋を開く。",
		"魔王が瀕死の重傷を負ったと聞き、それを期に魔王城を離脱。趣味の園芸を行うために人間界へ移り、荒れ果てた沼地を美しい湖に変えた。",
		"どうにか転生を果たし、次代魔王の子供として五つ子に生まれ変わる。以前の記憶は持ち合わせていないが、魔王を慕う気持ちは相変らず。",
		"魔王の重圧から解放され以前より穏やかな性格となり、海から戦いの様子を見守っている。",
		"復活後は城の守護を辞め世界を回るようになる、格闘家を見ると見境なしに襲いかかるため世界中の格闘家から恐れられている。",
		"実は元人間で強さを追及し続けた結果、人間界に弟を残し魔族になる道を選ぶ。",
		"勇者との最終決戦で劣勢となり、彼が微かに残っていた人の心を捨てた時、邪神は彼に微笑んだ。",
		"弟の介錯によりこの世を去った魔王、後に魔界で邪神となり魔物の再生役となるのだが、それはまた別のお話。",
    };

	private	string[]		charaSonogoListEn	= {
		"Got close named Sanpomu villagers and would like to hit the body in the third step always to those who have left the village and not forget the successful experience then, from the prettiness fool.",
		"That there is no harm if touched subsequently discovered, it is useful to passers as light of the cave.",
		"In order to dissipate accumulated bitches , visit the source of the man stabbed . But the cost of the experimental antidote to reverse , end up erased the poison of pride . I began working as an assistant reluctantly .",
		"Adventurers are increasing rapidly because it has become a model of the novel . Settlement towards the apology in a hurry also , to please them in reverse . Is startled by a handshake , I was pleased to rise in popularity .",
		"As a result of reunion after a few days , a loss for words to that change . But in idle , and promoted to SS as Asmodian gave me advice . To make a journey in a strange course .",
		"As a result of continued to fight at the front Since then, wearing a combat force of more than the original surgery only body that does not use magic , regained the trust of the devil .",
		"Saved in the place of human beings dying , take a second look to their good intentions . To travel as much as possible to the power of the people then . Such as such as was not reunited with the character who looks like an acquaintance at a certain kingdom .",
		"I reborn in royal performance from the original four heavenly kings and nature . Was renowned in Makai as a ruler of virtue who prefer a simple life and reformed to the failure of the breast alive then .",
		"To know the true meaning of adventurers , was watching the reconstruction of the city while shadow . Settlement reunited with him later . Even while seen in rare eye , and got close to a sincere work from residents of the city .",
		"I solve the curse because the devil has become moribund by the hero . It is love at first sight spirits of water after you satisfied at the sight of the four heavenly kings , which returns to its original , and went back to fishing life leisurely .",
		"It was in a state of suspended animation is defeated , but revived by the spirit of water visited for purification . Stomach also back at the same time , I went back to the guardian dragon is the original figure .",
		"The defeat beautifully nemesis also , to send the daily vain , must not have adventurers who break the trap . But hit it off reunited in resurrection after . I set up a trap attraction later .",
		"Reborn as a spirit of water . Exclusively , etc. Rainmaker to Asmodian humans and living in the wasteland , to carry out the charity . Beautiful lake surrounded by flowers recent favorite .",
		"Reincarnation as a spirit of fire , in existence that governs the flame of Makai and the human world . From former associate engaged in fortune-telling ya , you have lent force to reluctantly asked the flames for effect .",
		"Listen fighter should you win has slipped death , to travel in order to memorial him . It merges with the former subordinate on its way , leaving a legend as Asmodian skin of big brother .",
		"The devil left the army not hide his shock to Satan that you purge the betrayal of friends . To recover confidence in the human in to look for friends , and reunite safely later .",
		"Is instructed to exile to the human world personality rare For the Asmodian becomes a foe . The readily agreed rather send and is harmless life , to open a fortune-telling shop near the inn .",
		"I heard the devil was seriously injured dying , and leave the devil Castle period it . Moved to the human world in order to make the hobby of gardening , was changed to a beautiful lake marsh dilapidated .",
		"Plays a reincarnation somehow be reborn into five child as a child of the devil the next generation . It does not possess the memory of before, but the feeling you yearn for the Devil unchanged phase .",
		"It becomes gentle personality than before is released from the pressure of the devil , you are watching the state of the fight from the sea .",
		"It is feared fighter in the world for whale on without rampant it becomes around the world left the guardian of the castle , looking at the fighter after the resurrection .",
		"In fact, results continued to pursue the strength under human , to choose a way to become Asmodian leaving his brother to the human world .",
		"When will be inferior in the final battle with the hero , discarding the heart of the person he had left in the faint , false god smiled at him .",
		"Satan who left this world by suicide assistant of his brother , he is playing the role of the demon is a false god in the Makai later , but another matter it also .",
    };

	private	bool	isJapanese	= true;

	/// <summary>
	/// This runs in Awake so the language is known before ZukanManager calls ResetListObj on a new
	/// instance. A scene object named "CalneniaLocalizeRoot" with that component must exist, or
	/// Find returns null and the next call throws.
	/// </summary>
	void Awake()
	{
		root	= GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>();
		englishFlag	= root.GetLocalize();
	}

	// Use this for initialization
	void Start () 
	{
		// Start runs after ResetListObj, because ZukanManager sends that message right after
		// Instantiate, before the new object's first frame. Find only returns active objects, so
		// the window must be active at this point or the next line throws.
		popupObj	= GameObject.Find("heroListSubWIndow");
		sub = popupObj.GetComponent<ZukanSubWindow>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Index this entry was built with; OnClick uses it to pick texts, build the sprite name and
	/// write the viewed key.
	/// </summary>
	private	int			charaFlag;
	/// <summary>
	/// Becomes true only for obtained entries, so taps on locked entries do nothing.
	/// </summary>
	private	bool		isOpenOk	= false;
	/// <summary>
	/// Stored value of the "charaGet" key; any value above 0 counts as obtained, and the value is
	/// forwarded unchanged to ZukanSubWindow.Reset.
	/// </summary>
	private	int			isGet;
	private	CalneniaLocalizeRoot	root;
	/// <summary>
	/// Copied from CalneniaLocalizeRoot in Awake; true selects the English arrays in both
	/// ResetListObj and OnClick.
	/// </summary>
	private	bool		englishFlag	= false;

	/// <summary>
	/// Builds the entry for index flag, which must lie from 0 to 50, or the name arrays throw once
	/// the entry is obtained. Keys and sprite names use two-digit padding: flag 7 reads
	/// "charaGet07", shows sprite "chara07" and label "08", and the object is renamed "07".
	/// </summary>
	public	void		ResetListObj( int flag )
	{
		charaFlag	= flag;
		// A missing key reads as 0, so an item never recorded stays locked.
		isGet	= PlayerPrefs.GetInt( "charaGet" + flag.ToString( "00" ), 0 );
		spriteObj.spriteName	= "chara" + flag.ToString( "00" );
		spriteObj.MakePixelPerfect();
		spriteObj.gameObject.transform.localScale = new Vector3( 2.0f, 2.0f, 1.0f );
		if( isGet > 0 )
		{
			if( englishFlag == false )
			{
				numName.text	= charaNameList[flag];
			}
			else
			{
				numName.text	= charaNameListEn[flag];
			}
			isOpenOk		= true;

			// A value of 1 means OnClick has already opened this entry, so the new marker is
			// hidden; any other value leaves the marker as the prefab has it.
			if( PlayerPrefs.GetInt( "charaGetNew" + flag.ToString( "00" ), 0 ) == 1 )
			{
				newObj.SetActive( false );
			}
		}
		else
		{
			// Locked entries keep their real sprite but draw it as a half-transparent black
			// silhouette, with the name replaced and no new marker.
			spriteObj.color	= new Color( 0.0f, 0.0f, 0.0f, 0.5f );
			numName.text	= "????";
			newObj.SetActive( false );
		}
		// The shown number is one-based, while keys and sprite names stay zero-based.
		numLabel.text			= ( flag + 1 ).ToString( "00" );

		// Two-digit names from "00" to "50" sort alphabetically in the same order as the indices.
		gameObject.name	= flag.ToString( "00" );
	}

	private void	OnClick()
	{
		// Locked entries ignore the tap, since isOpenOk is only set to true in ResetListObj for
		// obtained entries.
		if( isOpenOk == false )
		{
		}
		else
		{
			string	nameTmp;
			string	textTmp;
			string	nsprite	= "chara" + charaFlag.ToString( "00" );
			if( englishFlag == false )
			{
				nameTmp	= charaNameList[charaFlag];
				textTmp	= charaTextList[charaFlag];
			}
			else
			{
				nameTmp	= charaNameListEn[charaFlag];
				textTmp	= charaTextListEn[charaFlag];
			}
			// The shared window is filled with this entry's data before its animation starts, so
			// it opens already showing the new content.
			sub.Reset( nsprite, nameTmp, textTmp, isGet );
			// Plays the default clip of the window's Animation component; every entry triggers the
			// same window and clip.
			popupObj.animation.Play();
			// Records the entry as viewed so later ResetListObj calls hide the new marker; the
			// marker is also hidden now so the change shows without rebuilding the list.
			PlayerPrefs.SetInt( "charaGetNew" + charaFlag.ToString( "00" ), 1 );
			newObj.SetActive( false );
		}
	}
}
