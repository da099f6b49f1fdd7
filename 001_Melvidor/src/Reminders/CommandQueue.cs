using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;
using App.Files.Contracts;
using Devices.Identity;
using DeviceIds;
using StatusCounters;
using DisplayNames;
using SettingsStorage;
using Command = App.Telemetry.Commands.AApplicationReport;

namespace Reminders
{
    /// <summary>
    /// Отправка информации в DreamTeam, о выполнении команд
    /// </summary>
    public class CommandQueue : ISettingsSaver
    {
        private List<CommandsTime> Commands
        {
            get;
            set;
        }

        private readonly string _filePath;
        private readonly string _tokenApi;
        private readonly string _userId;
        private readonly int _appId;
        private readonly string _appHash;
        private readonly object _commandsLock = new object();

        public CommandQueue(IConfiguration configuration, IFileLocator mcssConfig, int appId, string appHash, bool isUded = false)
        {
            // The data file sits in a fixed subfolder under the configured data directory; that
            // subfolder is not created here, so writing fails if it is absent.
            _filePath = Path.Combine(configuration.GetValue<string>("Directories:Data"), @"Устройства\DreamTeam.json");

            // The user id is generated once and stored through the locator, so later instances
            // reuse the same id instead of creating a new one.
            var userId = mcssConfig.Locate(nameof(_userId), null, null);
            if (string.IsNullOrEmpty(userId))
            {
                userId = Guid.NewGuid().ToString();
                mcssConfig.SetString(nameof(_userId), userId, null);
            }

            // With isUded set, the configured token gets a leading "0"; both forms are read from
            // the same key.
            _tokenApi = isUded ? "0" + configuration.GetValue<string>("BDPS:DreamTeam") : configuration.GetValue<string>("BDPS:DreamTeam");
            _userId = userId;
            _appId = appId;
            _appHash = appHash;

            ReadFromJsonFile();
        }

        /// <summary>
        /// Чтение содержимого файла
        /// </summary>
        private void ReadFromJsonFile()
        {
            // A missing file gives an empty list, so every rule-bound command is sent on its first
            // Save. A file holding the JSON literal null would leave Commands null.
            Commands = File.Exists(GetFilePath()) ? JsonConvert.DeserializeObject<List<CommandsTime>>(File.ReadAllText(GetFilePath())) : new List<CommandsTime>();
        }

        /// <summary>
        /// Запись содержимого файла
        /// </summary>
        private void WriteToJsonFile()
        {
            File.WriteAllText(GetFilePath(), JsonConvert.SerializeObject(Commands));
        }

        /// <summary>
        /// Отправляет информацию в DreamTeam, если требуется то проверяет локально файл с датой предыдущей отправки
        /// </summary>
        /// <param name="command">Комманда по которой нужно отправить информацию</param>
        public void Save(Command command)
        {
            // Only commands with a day, month or value rule consult the file; all other commands
            // are sent every time and never recorded.
            if (command is IDeviceIdProvider || command is IStatusCounter || command is IDisplayNamed)
            {
                CommandsTime commandsTime;
                lock (_commandsLock)
                    commandsTime = GetCommand(command);
                var needSend = true;

                if (commandsTime != null)
                {
                    // A command that has both the month rule and the display name is resent when
                    // either rule says so; this check must come before the single-rule branches or
                    // they would take it first.
                    if (command is IDeviceIdProvider iMonRule && command is IDisplayNamed iDisRule)
                    {
                        needSend = DiscriminatorRule(iMonRule, iDisRule, commandsTime);
                    }
                    else if (command is IDeviceIdProvider iMonthRule2)
                    {
                        needSend = MonthRule(iMonthRule2, commandsTime);
                    }
                    else if (command is IStatusCounter iDateRule2)
                    {
                        needSend = DateRule(iDateRule2, commandsTime);
                    }
                    else if (command is IDisplayNamed iDisRule2)
                    {
                        needSend = DisplayNameRule(iDisRule2, commandsTime);
                    }
                }

                // The file is updated only after the service reports success, so a failed send is
                // retried on the next Save.
                if (needSend)
                {
                    command.SubmitAsync(_tokenApi, _userId, _appId, _appHash)
                        .ContinueWith(resp =>
                        {
                            // Reading Result here does not block, because the continuation runs
                            // after the task has finished. A faulted send throws here, inside the
                            // continuation, and nothing observes it.
                            if (resp.Result)
                            {
                                lock (_commandsLock)
                                    EditOrAddToFile(command);
                            }
                        });
                }
            }
            else
            {
                command.SubmitAsync(_tokenApi, _userId, _appId, _appHash)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Возвращает экземпляр время-команды из файла. Или null если такой команды не существует.
        /// </summary>
        /// <param name="command">Комманда по которой нужно отправить информацию</param>
        CommandsTime GetCommand(Command command)
        {
            CommandsTime commandsTime;

            if (command is IDeviceIdentity deviceIdentity)
            {
                // Commands with a serial number get one entry per serial, so each device is
                // tracked separately under the same Id.
                commandsTime = Commands.FirstOrDefault(x => x.Id == command.Id && x.AdditionalInfo == deviceIdentity.SerialNumber);
            }
            else
            {
                commandsTime = Commands.FirstOrDefault(x => x.Id == command.Id);
            }

            return commandsTime;
        }

        /// <summary>
        /// Правило, которое сравнивает сохранённое значение со значением команды
        /// </summary>
        /// <param name="displayNamed">Команда со значением</param>
        /// <param name="commandsTime">Время-команда из файла</param>
        bool DisplayNameRule(IDisplayNamed displayNamed, CommandsTime commandsTime) => displayNamed.GetDisplayName() != commandsTime.AdditionalInfo;

        /// <summary>
        /// Первое правило которое проверяет количество дней между отправкой этой команды
        /// </summary>
        /// <param name="dateRule">Правило по дням</param>
        /// <param name="commandsTime">Время-команда из файла</param>
        bool DateRule(IStatusCounter dateRule, CommandsTime commandsTime) => (DateTime.Now.Date - commandsTime.DateTime.Date).Days > dateRule.GetStatusCount();

        /// <summary>
        /// Правило для месяца, первое условие: проверка дня месяца, второе условие: проверка месяца
        /// </summary>
        /// <param name="monthRule">Правило по месяцам</param>
        /// <param name="commandsTime">Время-команда из файла</param>
        bool MonthRule(IDeviceIdProvider monthRule, CommandsTime commandsTime)
        {
            var currentMonth = DateTime.Now.Month;
            var currentDay = DateTime.Now.Day;

            // At most one send per calendar month. The year is not compared, so a send from the
            // same month a year earlier also blocks.
            if (currentMonth == commandsTime.DateTime.Month)
            {
                return false;
            }

            if (monthRule.GetMonths().Any(x => x == currentMonth))
            {
                // In a listed month, sending waits until the day of the month reaches the
                // threshold; for example, with a threshold of 20 it starts on the 20th.
                return currentDay >= monthRule.GetDeviceCount();
            }

            // Walks backwards through the months, wrapping 0 to 12, and stops when it comes back
            // to the current month. Every path ends in true, so outside a listed month the result
            // is always to send.
            for (int i = currentMonth - 1; i != currentMonth; i--)
            {
                if (i == 0)
                    i = 12;

                if (i == currentMonth)
                    break;

                if (monthRule.GetMonths().Any(x => x == i) && commandsTime.DateTime.Month != i)
                {
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Объеденил оба правила
        /// </summary>
        /// <param name="monthRule">Правило по месяцам</param>
        /// <param name="displayNamed">Команда со значением</param>
        /// <param name="commandsTime">Время-команда из файла</param>
        bool DiscriminatorRule(IDeviceIdProvider monthRule, IDisplayNamed displayNamed, CommandsTime commandsTime) => MonthRule(monthRule, commandsTime) || DisplayNameRule(displayNamed, commandsTime);

        /// <summary>
        /// Дописывает информацию в файл после удачной отправки
        /// </summary>
        /// <param name="command">Комманда по которой нужно отправить информацию</param>
        void EditOrAddToFile(Command command)
        {
            string additionalInfo = null;

            CommandsTime commandsTime;
            if (command is IDeviceIdentity deviceIdentity)
            {
                additionalInfo = deviceIdentity.SerialNumber;
                commandsTime = Commands.FirstOrDefault(x => x.Id == command.Id && x.AdditionalInfo == additionalInfo);
            }
            else if (command is IDisplayNamed displayNamed)
            {
                additionalInfo = displayNamed.GetDisplayName();
                commandsTime = Commands.FirstOrDefault(x => x.Id == command.Id);
            }
            else
            {
                commandsTime = Commands.FirstOrDefault(x => x.Id == command.Id);
            }

            if (commandsTime != null)
            {
                commandsTime.DateTime = DateTime.Now;

                // Only display-named commands overwrite the stored value, so the next comparison
                // uses the name just sent.
                if (command is IDisplayNamed)
                {
                    commandsTime.AdditionalInfo = additionalInfo;
                }
            }
            else
            {
                Commands.Add(new CommandsTime
                {
                    Id = command.Id,
                    AdditionalInfo = additionalInfo,
                    DateTime = DateTime.Now
                });
            }

            // The whole list is rewritten on each success. Continuations can run concurrently, so
            // callers hold the list lock while this runs.
            WriteToJsonFile();
        }

        /// <summary>
        /// Возвращает путь к файлу с информацией
        /// </summary>
        string GetFilePath() => _filePath;

        /// <summary>
        /// Время-Команда, хранит в себе Id комманды и когда она была отправлена в последний раз
        /// </summary>
        class CommandsTime
        {
            public int Id { get; set; }
            /// <summary>
            /// This holds either a serial number or a display name, depending on the command type.
            /// </summary>
            public string AdditionalInfo {  get; set; }

            public DateTime DateTime { get; set; }
        }
    }
}
