using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Devices.Identity;
using App.Telemetry.Commands;

namespace DeviceSerial
{
    /// <summary>
    /// Команда проверки серийного номера
    /// </summary>
    public class DeviceSerialCommand : AApplicationReport, IDeviceIdentity
    {
        private readonly string _iSerialNumber;
        private readonly string _url;

        /// <summary>
        /// Серийный номер
        /// </summary>
        public string SerialNumber => _iSerialNumber;

        /// <summary>
        /// Id команды
        /// </summary>
        public override int Id => 0;

        /// <summary>
        /// Возвращает URL для данной команды
        /// </summary>
        public override string GetRoute() => _url;

        /// <summary>
        /// Отправляет информацию о верификации серийного номера
        /// </summary>
        /// <param name="applicationVersion">Версия приложения</param>
        /// <param name="userId">ID пользователя, сгенерированный конфигуратором</param>
        /// <param name="appId">ID приложения</param>
        /// <param name="appHash">Хэш приложения</param>
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash)
        {
            // The command is sent with the same four values as every other command; this override
            // adds nothing of its own.
            return await SubmitCommandAsync(applicationVersion, userId, appId, appHash);
        }

        #region Приватные методы

        /// <summary>
        /// Формирует JSON данные для запроса
        /// </summary>
        /// <param name="serialNumber">Серийный номер</param>
        /// <param name="deviceId">ID устройства</param>
        /// <returns>JSON-строка</returns>
        private string GetData(string serialNumber, int deviceId)
        {
            var data = new Data
            {
                deviceId = deviceId.ToString(),
                serialNumber = serialNumber
            };

            var json = JsonConvert.SerializeObject(data);

            return json;
        }

        #region Приватные классы

        /// <summary>
        /// Класс для сериализации данных
        /// </summary>
        private class Data
        {
            public string deviceId { get; set; }
            public string serialNumber { get; set; }
        }

        #endregion Приватные классы

        #endregion Приватные методы
    }
}
