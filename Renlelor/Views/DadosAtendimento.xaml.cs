/*
 * Loads the appointment records for the id in Globais.idatendimento and shows them in lstAgenda.
 * The constructor builds the layout, then starts a GET whose JSON array is turned into
 * Agendamentos objects and bound to the list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Renlelor.Models;
using Renlelor.Services;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renlelor.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DadosAtendimento : ContentPage
	{
		/// <summary>
		/// Static, so every instance of this page shares one client.
		/// </summary>
		static HttpClient client = new HttpClient();
		private Uri usuarioUri;

		public DadosAtendimento()
		{
			InitializeComponent();

			// Not awaited: the page finishes constructing before the list is filled.
			BuscaAtendimento();
		}


		public async void BuscaAtendimento()
		{
			try
			{
				var uri = $"http://api-atendimento.example/api/atendimentos.php?id=" + Globais.idatendimento;
				var response = await client.GetAsync(uri);

				// A non-success status throws here, so it ends up in the catch below.
				response.EnsureSuccessStatusCode();

				if (response.IsSuccessStatusCode)
				{
					usuarioUri = response.Headers.Location;

					string result = await response.Content.ReadAsStringAsync();

					List<Agendamentos> chamados = JsonConvert.DeserializeObject<List<Agendamentos>>(result);
					
					lstAgenda.ItemsSource = chamados;

					base.OnAppearing();
					
				}
			}
			catch (Exception x)
			{
				Console.WriteLine("Erro ao buscar agendamento - > " + x.ToString());
			}

		}
	}
}
