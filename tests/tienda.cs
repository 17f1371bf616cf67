/*
 * Drives the shop that perderTodo opens after the last life is lost. The tests send the shop's
 * button messages and check log lines, PlayerPrefs, the life text and whether shop(Clone) still
 * exists. Purchases go through the store inventory: a granted item is consumed and turned into
 * lives. Coupon tests set conServidor per case and reset it at the end.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;
using static RunCriki.Tests.juego;

namespace RunCriki.Tests
{
	// The shop: buying lives, promo codes, sharing for a life, closing.
	public class tienda
	{
		[Fact]
		public void unSaldoDadoSeVuelveVidasEnElJuego()
		{
			shopScheduler shop = perderTodo();
			// Pressing buy only logs the request. With no balance granted, the shop is still open
			// 2 s later.
			string salida = log(() => programa.ejecutar("send shop(Clone) onBotonCompra2"));
			Assert.Contains("ventas compra2", salida);
			esperar(2);
			Assert.NotNull(GameObject.Find("shop(Clone)"));

			// One lifes6 is granted. The game consumes it back to 0 and shows success, then closes
			// the shop and resumes with 6 lives, also stored in extraLifes.
			StoreInventory.GiveForTest("lifes6", 1);
			esperar(0.1f);
			Assert.Equal(0, StoreInventory.GetItemBalance("lifes6"));
			Assert.NotNull(GameObject.Find("compraExitosa(Clone)"));
			esperar(3.5f);
			Assert.Null(GameObject.Find("shop(Clone)"));
			Assert.Equal("6x", grillo.lifeText.text);
			Assert.Equal(6, PlayerPrefs.GetInt("extraLifes"));
			Assert.True(grillo.comenzar);
		}

		[Theory]
		[InlineData("PROMOK3", true, "3x")]
		[InlineData("AGOTADOK3", true, "")]
		[InlineData("NOEXISTEK2", true, "")]
		[InlineData("promok3", true, "")]
		[InlineData("PROMOK3", false, "")]
		public void elCuponValidoDaSusVidasYElDesconocidoGastadoOSinRespuestaBorraElCampo(string codigo, bool servidor, string vidas)
		{
			conServidor(servidor);
			perderTodo();
			programa.ejecutar("send shop(Clone) onCouponCode");
			Assert.True(Engine.FindAny("couponCode").active);
			programa.ejecutar("type inputCode " + codigo);
			programa.ejecutar("send couponCode onAccept");
			esperar(3.5f);
			// An empty expected value marks the rejected cases.
			if (vidas == "")
			{
				Assert.Equal("", script<tk2dTextMesh>("inputCode").text);
				Assert.NotNull(GameObject.Find("shop(Clone)"));
			}
			else
				Assert.Equal(vidas, grillo.lifeText.text);
			conServidor(false);
		}

		[Fact]
		public void elCuponOnceSirveUnaSolaVezPorJugador()
		{
			conServidor();
			perderTodo();
			programa.ejecutar("send shop(Clone) onCouponCode");
			programa.ejecutar("type inputCode ONCEK5");
			programa.ejecutar("send couponCode onAccept");
			esperar(3.5f);
			Assert.Equal("5x", grillo.lifeText.text);

			// The first ONCEK5 gives 5 lives and records CouponCodeUnaVez. With that key set, the
			// same code is refused within 0.1 s.
			Assert.True(PlayerPrefs.HasKey("CouponCodeUnaVez"));
			perderTodo();
			PlayerPrefs.SetInt("CouponCodeUnaVez", 1);
			programa.ejecutar("send shop(Clone) onCouponCode");
			programa.ejecutar("type inputCode ONCEK5");
			programa.ejecutar("send couponCode onAccept");
			esperar(0.1f);
			Assert.Equal("", script<tk2dTextMesh>("inputCode").text);
			conServidor(false);
		}

		[Fact]
		public void compartirFallaPorqueNadiePuedeEntrarAFacebook()
		{
			perderTodo();
			// Share logs its error and shows the error sprite; after 6 s in all, the shop is still
			// open.
			string salida = log(() => { programa.ejecutar("send shop(Clone) onBotonFB"); esperar(2); });
			Assert.Contains("vidasShareConError", salida);
			Assert.Equal("Connect_error_01", script<tk2dSprite>("connectionFB").CurrentSprite.name);
			esperar(4);
			Assert.NotNull(GameObject.Find("shop(Clone)"));
		}

		[Fact]
		public void cerrarLaTiendaYReintentarConPlayerIOQueRechaza()
		{
			perderTodo();
			programa.ejecutar("send couponCode onClose");
			programa.ejecutar("send shop(Clone) onClose");
			esperar(0.1f);
			Assert.Null(GameObject.Find("shop(Clone)"));

			perderTodo();
			// Retrying from the processing popup logs the client error and shows the purchase
			// error. Within 3.5 s the shop is closed.
			GameObject procesando = (GameObject)Object.Instantiate(Resources.Load("procesingPurchase"));
			string salida = log(() => { programa.ejecutar("send procesingPurchase(Clone) tryAgain"); esperar(0.1f); });
			Assert.Contains("Cliente con Error", salida);
			Assert.NotNull(GameObject.Find("compraError(Clone)"));
			esperar(3.5f);
			Assert.Null(GameObject.Find("shop(Clone)"));
		}
	}
}
