/*
 * Estimates the total time of a move split into ramp-up, cruise and ramp-down phases by summing
 * per-step values from the injected IRateFunction, then dividing by 1000. Integrate calls Reset,
 * runs IntegrateAcceleration up to step MinX, adds a cruise span at the Grid rate, and runs
 * IntegrateDeceleration from MinY to Timestamp. The phases share fields, so deceleration starts
 * from whatever speed the acceleration phase ended at.
 */
namespace Integration;

public class RangeIntegrator
{
	private App.Nesting.Settings.NestingParameters _parameters;

	private uint _accelerationTime;

	private uint _decelerationTime;

	private uint _accelerationSpeed;

	private uint _decelerationSpeed;

	private uint _cruiseInterval;

	private uint _step;

	private Sampling.IRateFunction _rateFunction;

	public RangeIntegrator(Sampling.IRateFunction rateFunction)
	{
		_rateFunction = rateFunction;
	}

	private void Reset()
	{
		// When MinX is int.MinValue, the phase fields keep their values from the previous call.
		if (_parameters.MinX != int.MinValue)
		{
			_decelerationTime = 0u;
			_accelerationSpeed = (uint)_parameters.Threads;
			_accelerationTime = _rateFunction.GetRate(_accelerationSpeed);
			_cruiseInterval = _rateFunction.GetRate((uint)_parameters.Grid);
		}
	}

	public uint Integrate(App.Nesting.Settings.NestingParameters parameters)
	{
		_parameters = parameters;
		Reset();
		int total = 0;
		_step = 0u;
		total += (int)IntegrateAcceleration(_step);
		// For example, MinX=10, MinY=50 and Timestamp=60 give 41 cruise steps; with Timestamp=40
		// it gives 40-10=30.
		_step = ((_parameters.MinY < _parameters.Timestamp) ? ((uint)(_parameters.MinY - _parameters.MinX + 1)) : ((uint)((int)_parameters.Timestamp - _parameters.MinX)));
		total += (int)(_cruiseInterval * _step);
		_step = (uint)_parameters.MinY;
		return (uint)(total + (int)IntegrateDeceleration(_step)) / 1000u;
	}

	private uint IntegrateAcceleration(uint step)
	{
		while (step < _parameters.MinX)
		{
			step++;
			// Speed grows with accumulated time scaled by MinZ/2^24, on top of the Threads start
			// speed. Once it would exceed Grid, the remaining steps up to MinX are charged at
			// Grid's rate in one go.
			_accelerationSpeed = (uint)((float)_accelerationTime * _parameters.MinZ / 1.6777216E+07f);
			_accelerationSpeed += (uint)_parameters.Threads;
			if (_accelerationSpeed <= _parameters.Grid)
			{
				_accelerationTime += _rateFunction.GetRate(_accelerationSpeed);
				continue;
			}
			_accelerationSpeed = (uint)_parameters.Grid;
			_accelerationTime += _rateFunction.GetRate(_accelerationSpeed) * ((uint)_parameters.MinX - step);
			break;
		}
		return _accelerationTime;
	}

	private uint IntegrateDeceleration(uint step)
	{
		while (step < _parameters.Timestamp)
		{
			step++;
			_decelerationSpeed = (uint)((float)_decelerationTime * _parameters.MinZ / 1.6777216E+07f);
			_decelerationSpeed = ((_decelerationSpeed > _accelerationSpeed) ? ((uint)_parameters.Iterations) : (_accelerationSpeed - _decelerationSpeed));
			if (_decelerationSpeed < _parameters.Iterations)
			{
				_decelerationSpeed = (uint)_parameters.Iterations;
				_decelerationTime += _rateFunction.GetRate(_decelerationSpeed) * (_parameters.Timestamp - step);
				break;
			}
			_decelerationTime += _rateFunction.GetRate(_decelerationSpeed);
		}
		return _decelerationTime;
	}
}
