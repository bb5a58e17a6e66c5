/*
 * Declares the result contract: every result exposes a Status, and ResultCallback receives one
 * typed result.
 */
using Com.Google.Android.Gms.Common.Api;
using UnityEngine;


namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Com.Google.Android.Gms.Common.Api.Status getStatus();
	}

    public interface ResultCallback<R> where R : Result
    {
        void onResult(R arg_Result_1);
    }
}
