/*
 * Builds a dot-joined token string: the fixed header and the payload are each UTF-8 encoded and
 * Base64-encoded, then an HMAC-SHA256 over "header.body", keyed by the secret, is appended.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace dotNetmSecurity{
	//payload encoding framework with JWT
	public class PayloadEncoder {
		readonly Encoding encoding = Encoding.UTF8;
		const string header = "{\"alg\":\"HS256\",\"typ\":\"JWT\"}";

		//signature the payload json
		public string Sign(string payload, string secretKey){
			var _header = BuildHeader();
			var _body = BuildBody (payload);
			// The signature is computed from the already encoded body, so the MAC covers exactly
			// the text placed in the token.
			var _signature = BuildSignature (_body, secretKey);

			return _header + "." + _body + "." + _signature;
		}

		//construction & control

		public string BuildHeader(){
			var headerBytes = encoding.GetBytes (header);
			return Convert.ToBase64String (headerBytes);
		}

		public string BuildBody(string payload){
			var payloadBytes = encoding.GetBytes (payload);
			var base64 = Convert.ToBase64String (payloadBytes);
			return MakeUrlSafe(base64);
		}

		public string BuildSignature(string encodedBody, string key){
			// Rebuilt from the same constant, so it matches the header that Sign emits.
			var header = BuildHeader();
			return HmacSign(header + "." + encodedBody, key);
		}
		public string HmacSign(string text, string key) {
			// The key bytes are the UTF-8 encoding of the secret string.
			using (var hmac = new HMACSHA256 (encoding.GetBytes (key))) {
				var hash = hmac.ComputeHash (encoding.GetBytes (text));
				var base64 = Convert.ToBase64String (hash);
				return MakeUrlSafe (base64);
			}
		}
			
		/// <summary>
		/// Converts Base64 to its URL-safe alphabet and drops padding, e.g. "ab+/==" becomes
		/// "ab-_".
		/// </summary>
		private string MakeUrlSafe(string input){
			return input.Replace ("+", "-")
				.Replace ("/", "_")
				.Replace ("=", "");
		}
	}
}
