/*
 * Drives the game scripts through the host scene by scene, feeding input lines one per frame,
 * capturing standard output and checking the last printed screen, the volume stored in PlayerPrefs
 * or the printed textures. The constructor deletes PlayerPrefs.txt, so each test starts with no
 * saved volume. The host keeps its state in statics, so the tests depend on running one after
 * another.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Uma classe só: o estado do stand-in é estático, então os testes não rodam em paralelo.
public class JogoTestes {

	// entrada que é lida uma linha por quadro, na hora do quadro
	class Linhas : TextReader {
		IEnumerator<string> linhas;

		public Linhas(IEnumerable<string> l) {
			linhas = l.GetEnumerator();
		}

		/// <summary>
		/// The enumerator is advanced only when the host asks for the next line, so code in a lazy
		/// sequence such as PerdeVidas runs between frames rather than all at once.
		/// </summary>
		public override string ReadLine() {
			return linhas.MoveNext() ? linhas.Current : null;
		}
	}

	public JogoTestes() {
		File.Delete("PlayerPrefs.txt");
	}

	static string Joga(string cena, IEnumerable<string> linhas) {
		StringWriter saida = new StringWriter();
		System.Console.SetIn(new Linhas(linhas));
		System.Console.SetOut(saida);
		Hospedeiro.Main(new[] { cena });
		return saida.ToString();
	}

	// a última tela impressa
	static string Tela(string saida) {
		// The host prints a screen starting with "== " after each input line's frames, so this
		// keeps the screen left after the last line.
		return saida.Substring(saida.LastIndexOf("== "));
	}

	[Fact]
	public void MenuGuardaVolume1OuLeOGuardado() {
		// With no saved file, the first run must show 1 on the slider and leave 1 stored; once
		// 0.25 is stored, a second run must show 0.25 instead.
		Assert.Contains("<1>", Tela(Joga("MenuPrincipal", new[] { "Options" })));
		Assert.Equal(1f, PlayerPrefs.GetFloat("volumeCorrente"));
		PlayerPrefs.SetFloat("volumeCorrente", 0.25f);
		Assert.Contains("<0.25>", Tela(Joga("MenuPrincipal", new[] { "Options" })));
	}

	[Fact]
	public void OpcoesSalvaSoComSave() {
		// "0.3" moves the slider through its float parse, and "Back" returns to the menu with its
		// Play button; the stored volume must stay 1 until Save is pressed.
		string tela = Tela(Joga("MenuPrincipal", new[] { "Options", "0.3", "Back" }));
		Assert.Contains("(Play)", tela);
		Assert.Equal(1f, PlayerPrefs.GetFloat("volumeCorrente"));
		Joga("MenuPrincipal", new[] { "Options", "0.3", "Save" });
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("volumeCorrente"));
	}

	[Fact]
	public void CreditosMostraOTextoEVolta() {
		string saida = Joga("MenuPrincipal", new[] { "Credits", "Back" });
		Assert.Contains("Credits text", saida);
		Assert.Contains("(Play)", Tela(saida));
	}

	[Theory]
	[InlineData("MenuPrincipal", "Play", "level1")]
	[InlineData("FimJogo", "Play New Game", "level1")]
	[InlineData("FimJogo", "Back to Main Menu", "MenuPrincipal")]
	public void BotaoCarregaACena(string cena, string botao, string carregada) {
		Assert.StartsWith("== " + carregada + ",", Tela(Joga(cena, new[] { botao })));
	}

	[Fact]
	public void ExitTerminaOPrograma() {
		// The program must stop right after Exit, so output ends with the logged Saida line, and
		// the following Options line is never read or drawn.
		string saida = Joga("MenuPrincipal", new[] { "Exit", "Options" });
		Assert.EndsWith("Saida\n", saida);
		Assert.DoesNotContain("Volume", saida);
	}

	[Fact]
	public void Level1UsaOVolumeGuardado() {
		PlayerPrefs.SetFloat("volumeCorrente", 0.4f);
		// With no lines, ReadLine gives null at once, so Main runs just the first two frames and
		// prints one screen.
		Assert.Contains("volume 0.4\n", Tela(Joga("level1", new string[0])));
	}

	static IEnumerable<string> PerdeVidas() {
		// Each step sets the lives count before the host's next frames: 2, 1 and then 0.
		for(int v = 2; v >= 0; v--) {
			VidasController.vidas = v;
			yield return "";
		}
	}

	[Fact]
	public void VidasMostraATexturaDaContagem() {
		VidasController.vidas = 3;
		string saida = Joga("level1", PerdeVidas());
		// vidas is static, so it is set back to 3 for the tests that follow.
		VidasController.vidas = 3;
		string[] texturas = Regex.Matches(saida, "texture (\\w+)").Select(m => m.Groups[1].Value).ToArray();
		// The first screen shows three lives, then 2 and 1 show their textures, and a count of 0
		// still leaves vidas1.
		Assert.Equal(new[] { "vidas3", "vidas2", "vidas1", "vidas1" }, texturas);
	}

	[Fact]
	public void AcaoRespondeSuccessEmCadaFase() {
		string saida = Joga("level1", new string[0]);
		foreach(string fase in new[] { "Start", "Execute", "Stop" }) Assert.Contains("ActionTemplate_BOO " + fase + ": SUCCESS\n", saida);
	}

	[Fact]
	public void PausaSoMostraOsBotoesPausado() {
		// Unpaused, Resume is not drawn, and an Exit to Menu line matches no button, so the scene
		// stays level1; Escape pauses with timeScale 0, Resume restores 1, and Exit to Menu works
		// only while paused.
		Assert.DoesNotContain("(Resume)", Tela(Joga("level1", new string[0])));
		Assert.StartsWith("== level1, timeScale 1", Tela(Joga("level1", new[] { "Exit to Menu" })));
		string pausado = Tela(Joga("level1", new[] { "Escape" }));
		Assert.Contains("timeScale 0", pausado);
		Assert.Contains("(Resume)", pausado);
		Assert.Contains("(Exit to Menu)", pausado);
		string retomado = Tela(Joga("level1", new[] { "Escape", "Resume" }));
		Assert.Contains("timeScale 1", retomado);
		Assert.DoesNotContain("(Resume)", retomado);
		Assert.StartsWith("== MenuPrincipal, timeScale 1", Tela(Joga("level1", new[] { "Escape", "Exit to Menu" })));
	}
}
