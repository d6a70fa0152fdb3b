namespace OMSMessagingAPI.Transport
{
	using System;
	using OMSMessagingAPI.Messages;
	using TIBCO.Rendezvous;

	/// <summary>
	/// Wrapper over the messaging bus that carries OMSDTO objects and raw Rendezvous messages.
	/// </summary>
	public interface Transporter
	{
		/// <summary>
		/// Call before connect so that the settings are in place.
		/// </summary>
		void init(OMSConfig omsConfig);
		
		void connect();

		void publish(string topicName, OMSDTO requestDTO);

		/// <summary>
		/// A second topic is passed for authentication messages alongside the main topic.
		/// </summary>
		int subscribe(OMSTopic omsTopic, OMSTopic authTopic, OMSMessageListener omsMessageListener);

		int unSubscribe(OMSTopic topic, OMSMessageListener omsMessageListener);

		/// <summary>
		/// Both requestReply overloads take their timeout in seconds, as the configured timeouts are.
		/// </summary>
		OMSDTO requestReply(OMSTopic omsTopic, OMSDTO omsDTO, long timeoutInSeconds);

		Message requestReply(String topicName, Message msg, long timeoutInSeconds);

		/// <summary>
		/// Sends without waiting for a reply; any response arrives through a subscribed listener.
		/// </summary>
		void request(OMSTopic omsTopic, OMSDTO omsDTO);

		void request(String topicName, Message msg);

		void close();

		void Dispose();
		void TestConnection(OMSConfig config);

		/// <summary>
		/// True between connect and close.
		/// </summary>
		bool isConnected();
	}
}
