/*
 * Runs the database setup script once as the host starts, through InitializerData.ExuteAllQuery,
 * and does nothing on stop. StartAsync has no await, so the script runs synchronously inside the
 * startup call and is finished before the returned task completes.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;

namespace ARAS.Initial
{
    public class InitialStart : IHostedService
    {
        private IServiceProvider services;

        public InitialStart(IServiceProvider services)
        {
            this.services = services;
        }

        public async Task StartAsync(System.Threading.CancellationToken cancellationToken)
        {
            InitializerData.ExuteAllQuery();
            Console.WriteLine("ExuteAllQuery");
        }

        public Task StopAsync(System.Threading.CancellationToken cancellationToken)
        {
            return Task.CompletedTask;

        }

    }
}
